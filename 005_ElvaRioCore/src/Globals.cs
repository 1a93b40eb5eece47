/*
 * Keeps process-wide shared objects: the language settings, the loaded language resource, a
 * database connection and a database structure. On first use of the class, the static constructor
 * runs Initialize. Initialize loads the language settings and, when the selected language's file
 * exists, loads that file as the resource. The connection and structure are only stored here and
 * stay null until a caller assigns them.
 */
using System.IO;

using ElvaRio.Data;
using ElvaRio.Language;

namespace ElvaRio.Core
{
    public static class Globals
    {
        static LangSetting _langSetting = null;
        static LangResource _langResource = null;
        static DBConnectionBase _connection = null;
        static DBStructureBase _dbStrcuture = null;

        static Globals()
        {
            Initialize();
        }

        public static void Initialize()
        {
            // Any failure while loading is swallowed, so LangSetting or LangResource may be null
            // or only partly loaded afterwards, and callers should check before use.
            try
            {
                _langSetting = new LangSetting();
                _langSetting.Load();

                string sFileName = _langSetting.GetLanguageFileName(_langSetting.SelectLanguage);
                FileInfo filInfo = new FileInfo(sFileName);

                // If the language file is missing, _langResource keeps its previous value, which
                // is null on the first run.
                if (filInfo.Exists)
                {
                    _langResource = new LangResource(filInfo.FullName);
                    _langResource.Load();
                }
            }
            catch
            {
            }
        }

        public static DBStructureBase DbStrcuture
        {
            get
            {
                return _dbStrcuture;
            }
            set
            {
                _dbStrcuture = value;
            }
        }

        public static LangSetting LangSetting
        {
            get
            {
                return _langSetting;
            }
            set
            {
                _langSetting = value;
            }
        }
        public static LangResource LangResource
        {
            get
            {
                return _langResource;
            }
            set
            {
                _langResource = value;
            }
        }

        public static DBConnectionBase Connection
        {
            get
            {
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }
    }
}
