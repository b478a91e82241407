/*
 * Checks Tools.nameof against F# quotations built by hand: a property read, a lambda that calls a
 * method, and the let-bound form. Each should yield the member's name. A bare constant has no
 * member, so it should throw.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Xunit;

public class ToolsTests
{
    [Fact]
    public void NameofReadsTheMemberNameOfEachShapeAndThrowsForOthers()
    {
        var text = FSharpExpr.Value("text");
        var trim = typeof(string).GetMethod("Trim", Type.EmptyTypes);
        // The unit-typed variable is the parameter of each fun ().
        var unit = new FSharpVar("unit", typeof(Unit), null);
        // fun () -> "text".Trim()
        var lambda = FSharpExpr.Lambda(unit, FSharpExpr.Call(text, trim, FSharpList<FSharpExpr>.Empty));
        // let s = "text" in fun () -> s.Trim(), as F# quotes a method taken as a value
        var s = new FSharpVar("s", typeof(string), null);
        var let = FSharpExpr.Let(s, text, FSharpExpr.Lambda(unit, FSharpExpr.Call(FSharpExpr.Var(s), trim, FSharpList<FSharpExpr>.Empty)));

        // Cast gives the typed Expr that nameof takes. The type argument is the quoted value's
        // type.
        Assert.Equal("Length", Tools.nameof(FSharpExpr.Cast<int>(FSharpExpr.PropertyGet(text, typeof(string).GetProperty("Length"), null))));
        Assert.Equal("Trim", Tools.nameof(FSharpExpr.Cast<FSharpFunc<Unit, string>>(lambda)));
        Assert.Equal("Trim", Tools.nameof(FSharpExpr.Cast<FSharpFunc<Unit, string>>(let)));
        // Assert.Throws needs the exact type, so nameof must throw Exception itself and not a
        // subclass.
        Assert.Throws<Exception>(() => Tools.nameof(FSharpExpr.Cast<string>(text)));
    }
}
