/*
 * Turns an F# quotation of a member access into that member's name by trying three quotation
 * shapes in turn: a let binding whose body is lambdas around a method call, a property get, and
 * lambdas around a method call. Any other shape throws.
 */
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
        var letExpression = PatternsModule.LetPattern(q);
        if (letExpression != null)
        {
            // Item3 is the let body, and Item2 of the lambdas match is the innermost body left
            // after stripping the parameters.
            var boundLambdas = DerivedPatternsModule.LambdasPattern(letExpression.Value.Item3);
            if (boundLambdas != null)
            {
                var call = PatternsModule.CallPattern(boundLambdas.Value.Item2);
                if (call != null)
                {
                    return (call.Value.Item2).Name;
                }
            }

        }

        var propertyGet = PatternsModule.PropertyGetPattern(q);
        if (propertyGet != null)
        {
            return (propertyGet.Value.Item2).Name;
        }

        var lambdas = DerivedPatternsModule.LambdasPattern(q);
        if (lambdas != null)
        {
            var call = PatternsModule.CallPattern(lambdas.Value.Item2);
            if (call != null)
            {
                return (call.Value.Item2).Name;
            }
        }

        throw new Exception("Unexpected format");
    }
}
