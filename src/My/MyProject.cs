/*
 * Starts the Windows Forms program: Main passes its arguments to the single MyApplication that
 * MyProject holds, and its Run calls OnCreateMainForm to make Form1 the main form.
 */
using System;
using System.ComponentModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace PaperRockScissor.My
{
    // The Visual Basic application: it starts the program and runs Form1 as its main form
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed class MyApplication : WindowsFormsApplicationBase
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            MyProject.Application.Run(args);
        }

        public MyApplication()
        {
            SaveMySettingsOnExit = true;
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new Form1();
        }
    }

    [HideModuleName, StandardModule]
    internal sealed class MyProject
    {
        /// <summary>
        /// Made once, when MyProject is first touched, so Main and every caller of Application
        /// share this same object.
        /// </summary>
        private static readonly MyApplication application = new MyApplication();

        internal static MyApplication Application
        {
            get
            {
                return application;
            }
        }
    }
}
