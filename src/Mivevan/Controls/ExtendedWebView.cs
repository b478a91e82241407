/*
 * A WebView that raises an F# event for file-chooser requests, passing a string-taking callback to
 * every handler subscribed through OnShowFileChooser.
 */
using System;
using Xamarin.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;


namespace Mivevan.Controls
{
	[Serializable]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public class ExtendedWebView : WebView
	{
		internal FSharpEvent<FSharpFunc<string, Unit>> onShowFileChooser = new FSharpEvent<FSharpFunc<string, Unit>>();
		
		public event FSharpHandler<FSharpFunc<string, Unit>> OnShowFileChooser
		{
			add
			{
				onShowFileChooser.Publish.AddHandler(value);
			}
			remove
			{
				onShowFileChooser.Publish.RemoveHandler(value);
			}
		}

		/// <summary>
		/// Trigger calls the handlers in turn on the calling thread, and does nothing when none are
		/// subscribed.
		/// </summary>
		public void ShowFileChooser(FSharpFunc<string, Unit> args)
		{
			onShowFileChooser.Trigger(args);
		}
	}
}
