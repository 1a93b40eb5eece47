/*
 * Exposes the core library's shared state (database structure, language setting and resources,
 * connection) to the WinForms layer. Each property forwards directly to the core globals, so both
 * layers always see the same objects.
 */
using ElvaRio.Data;
using ElvaRio.Language;
using ElvaRio.WinForms.Views;

namespace ElvaRio.WinForms
{
    public static class Globals
    {
        public static FormBase ProgressBarForm = new FormBase();
        /// <summary>
        /// Runs once before the first use of any member here, after the ProgressBarForm
        /// initializer, and initializes the core globals before any forwarded property is read.
        /// </summary>
        static Globals()
        {
            Core.Globals.Initialize();
            Core.Globals.LangSetting = Core.Globals.LangSetting;
        }

        private static void Initialize()
        {

        }

        public static DBStructureBase DbStrcuture
        {
            get
            {
                return ElvaRio.Core.Globals.DbStrcuture;
            }
            set
            {
                ElvaRio.Core.Globals.DbStrcuture = value;
            }
        }

        public static LangSetting LangSetting
        {
            get
            {
                return ElvaRio.Core.Globals.LangSetting;
            }
            set
            {
                ElvaRio.Core.Globals.LangSetting = value;
            }
        }


        public static LangResource LangResource
        {
            get
            {
                return ElvaRio.Core.Globals.LangResource;
            }
            set
            {
                ElvaRio.Core.Globals.LangResource = value;
            }
        }

        public static DBConnectionBase Connection
        {
            get
            {
                return ElvaRio.Core.Globals.Connection;
            }
            set
            {
                ElvaRio.Core.Globals.Connection = value;
            }
        }
    }
}
