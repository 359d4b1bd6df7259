/*
 * Serializable field configuration that names the design and image files for a field, together
 * with a list of environment objects. Every file path passes through CMD.CSF.GetShortFile for the
 * Data folder when it is set, so the stored form is whatever that call returns. Two nested
 * FileNameEditor subclasses set up open-file dialogs restricted to field design files and to
 * picture files. XmlSerializer uses the property names as element names by default, so renaming a
 * property, including the BackgroudFile spelling, changes the saved format.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CMD = CS.Base.Doc;

using System.Xml.Serialization;

using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CS.Rescue
{
    #region FieldConfig 编辑器
    public class FieldConfig
    {
        #region 编辑器
        #region Editor
        /// <summary>
        /// Open dialog limited to .fd and .fdd files. CheckFileExists stops the dialog from
        /// returning a name that does not exist, and Multiselect off means exactly one file is
        /// returned.
        /// </summary>
        internal class FieldDesignFileNameEditor : FileNameEditor
        {
            protected override void InitializeDialog(OpenFileDialog openFileDialog)
            {
                // Calling the base first lets the settings below replace whatever filter and title
                // it applies.
                base.InitializeDialog(openFileDialog);
                // Filter syntax is display text, a bar, then semicolon-separated patterns.
                openFileDialog.Filter = "Field Design File|*.fd;*.fdd;";
                openFileDialog.Title = "Open";
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;
                // Puts the process's current directory back after the dialog closes, so relative
                // paths elsewhere are not affected by where the user browsed.
                openFileDialog.RestoreDirectory = true;
            }
        }

        /// <summary>
        /// Same dialog set-up as above, but accepts only .png, .bmp and .jpg files.
        /// </summary>
        internal class PictureFileNameEditor : FileNameEditor
        {
            protected override void InitializeDialog(OpenFileDialog openFileDialog)
            {
                base.InitializeDialog(openFileDialog);
                openFileDialog.Filter = "Picture File(*.png,*.bmp,*.jpg)|*.png;*.bmp;*.jpg;";
                openFileDialog.Title = "Open";
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;
                openFileDialog.RestoreDirectory = true;
            }
        }
        #endregion

        #endregion
        #region 属性
        private string _FieldDesignFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Field Design File")]
        public string FieldDesignFile
        {
            get { return _FieldDesignFile; }
            // Stored in short form; reading the property back may not match the path the user
            // picked.
            set { _FieldDesignFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private string _BackgroudFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Field Background File")]
        public string BackgroudFile
        {
            get { return _BackgroudFile; }
            set { _BackgroudFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private string _ObjectBoxFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Object Box Design File")]
        public string ObjectBoxFile
        {
            get { return _ObjectBoxFile; }
            set { _ObjectBoxFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private string _TrapFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Trap Design File")]
        public string TrapFile
        {
            get { return _TrapFile; }
            set { _TrapFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private string _SpecialZoneFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Special Zone Design File")]
        public string SpecialZoneFile
        {
            get { return _SpecialZoneFile; }
            set { _SpecialZoneFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }

        private string _SwamplandFile;
        [CategoryAttribute("Basic"), DescriptionAttribute("The Swampland Design File")]
        public string SwamplandFile
        {
            get { return _SwamplandFile; }
            set { _SwamplandFile = CMD.CSF.GetShortFile(value, CMD.CSFolder.Data); }
        }
        
        /// <summary>
        /// Initialised so a newly created config has an empty list rather than null.
        /// </summary>
        private List<EnvObjPara> _EnvObjs = new List<EnvObjPara>();

        /// <summary>
        /// These element names differ from the EnvObjParas/EnvObjPara names EnvCFG uses, so XML
        /// from one list cannot be loaded into the other unchanged.
        /// </summary>
        [XmlArray("EnvObjs"), XmlArrayItem("EnvObj", typeof(EnvObjPara))]
        public List<EnvObjPara> EnvObjs
        {
            get { return _EnvObjs; }
            set { _EnvObjs = value; }
        }
        #endregion
    }
    #endregion
}
