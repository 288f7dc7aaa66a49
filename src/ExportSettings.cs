/*
 * Holds two export settings with defaults: a folder that starts as the user's Personal folder, and
 * an OpenInExcel flag that starts true.
 */
using System;

namespace Sage.AOF
{
    public class ExportSettings
    {
        private string _exportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private bool _openInExcel = true;

        public ExportSettings()
        {

        }

        public string ExportFolder
        {
            get { return _exportFolder; }
            // The value is stored as given, with no check for null or for an existing path.
            set { _exportFolder = value; }
        }

        public bool OpenInExcel
        {
            get { return _openInExcel; }
            set { _openInExcel = value; }
        }

    }
}
