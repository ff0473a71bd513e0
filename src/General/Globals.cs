using System;
using System.Windows.Forms;

namespace IxroVik.General
{
    public class Globals
    {
        public static string ApplicationTitle
        {
            get
            {
                    // The title comes from resources, so it follows the resource file rather than
                    // code.
                    return Properties.Resources.Message_Box_Title;
            }
        }

        public static string ApplicationTitleAbbreviation
        {
            get
            {
                return "SageDatabaseRepairUtility";
            }
        }

        public static string VersionString
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().
                    GetName().Version.ToString();
            }
        }

        public static string CopyrightNotice
        {
            get
            {
                return "Copyright © 2023 Sage, Inc. All Rights Reserved.";
            }
        }
    }
}
