using System;

namespace Wizard2004
{
    /// <summary>
    /// Holds the services the engine reaches everywhere: the toolbar/menu manager of the
    /// window, the logger and the user message service. Session.Initialize sets them.
    /// </summary>
    public static class Shell
    {
        private static IToolbarManager window;
        private static ILogger logger = new SysLogger();
        private static ISysMessage sysMessage = new SysDisplayMessage();

        public static void Init(ISysMessage iSysMessage, IToolbarManager iToolbarManager, ILogger iLogger)
        {
            sysMessage = iSysMessage ?? sysMessage;
            window = iToolbarManager;
            logger = iLogger ?? logger;
        }

        /// <summary>
        /// The toolbar and menu manager of the chart window.
        /// </summary>
        public static IToolbarManager Window
        {
            get { return window ?? (window = new EngineToolbarManager()); }
            set { window = value; }
        }

        public static ILogger Logger
        {
            get { return logger; }
            set { logger = value; }
        }

        public static ISysMessage SysMessage
        {
            get { return sysMessage; }
            set { sysMessage = value; }
        }

        /// <summary>
        /// The chart being edited (its policy).
        /// </summary>
        public static object ActiveProject
        {
            get { return Session.ChartPolicy; }
        }
    }
}
