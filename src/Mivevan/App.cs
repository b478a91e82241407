/*
 * Builds the app with HomeView as its main page and, on start, runs the Permissions async
 * workflow.
 */
using Microsoft.FSharp.Quotations;
using System;
using Xamarin.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Mivevan.Views;

namespace Mivevan
{
	[Serializable]
	[CompilationMapping(SourceConstructFlags.ObjectType)]
	public class App : Application
	{
		public App()
		{
			MainPage = new HomeView();
		}

		protected override void OnStart()
		{
			// StartImmediate runs the workflow on the current thread until its first asynchronous
			// wait; null means no cancellation token.
			FSharpAsync.StartImmediate(Permissions.permissionCE, null);
		}
	}
}
