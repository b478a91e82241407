using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

public static class Tools
{
    /// <summary>
    /// security for XAMARIN that handles member name changing
    /// </summary>
    public static string nameof<a>(FSharpExpr<a> q)
    {
        // The shape checks run in this order: a let whose bound value is a lambda ending in a
        // call, then a property get, then a lambda ending in a call.
        var func1 = PatternsModule.LetPattern(q);
        if (func1 != null)
        {
            var l = DerivedPatternsModule.LambdasPattern(func1.Value.Item3);
            if (l != null)
            {
                var c = PatternsModule.CallPattern(l.Value.Item2);
                if (c != null)
                {
                    // Item2 of the call pattern is the called method, so this returns the method
                    // name.
                    return (c.Value.Item2).Name;
                }
            }

        }

        var func = PatternsModule.PropertyGetPattern(q);
        if (func != null)
        {
            return (func.Value.Item2).Name;
        }

        var func2 = DerivedPatternsModule.LambdasPattern(q);
        if (func2 != null)
        {
            var c = PatternsModule.CallPattern(func2.Value.Item2);
            if (c != null)
            {
                return (c.Value.Item2).Name;
            }
        }

        // Any other quotation shape fails here rather than returning a wrong name.
        throw new Exception("Unexpected format");
    }
}
