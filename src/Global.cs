/*
 * Hooks the ASP.NET application and session lifecycle events, but every handler is empty. The only
 * work done is creating a component container when the application object is constructed.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Diagnostics;


namespace TurkeyHunts
{
	public class Global : System.Web.HttpApplication
	{
		private System.ComponentModel.IContainer components;

		public Global()
		{
			InitializeComponent();
		}

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// ASP.NET binds these handlers by their names, so renaming one detaches it from its event.
		/// </summary>
		public void Application_Start(Object sender, System.EventArgs e)
		{
		}

		public void Session_Start(Object sender, System.EventArgs e)
		{
		}

		public void Application_BeginRequest(Object sender, System.EventArgs e)
		{
		}


		public void Application_AuthenticateRequest(Object sender, System.EventArgs e)
		{
		}

		public void Application_Error(Object sender, System.EventArgs e)
		{
		}

		public void Session_End(Object sender, System.EventArgs e)
		{
		}

		public void Application_End(Object sender, System.EventArgs e)
		{
		}

	}
}
