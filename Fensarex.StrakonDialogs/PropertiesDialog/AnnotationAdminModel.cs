/*
 * Drives a properties dialog that picks an annotation template file (.a3d) from the system
 * annotation folder, sets the part type it applies to and a fill character, and opens an editor on
 * it. ShowDialog builds the model, gives it the property pool, and uses the nested mapper to load
 * the four fields from stored settings before showing the dialog and to save them back on OK.
 * InitFields lays out the fields, with a button that runs a file picker and a category action that
 * runs OpenEditor. UpdateModel reacts to edits, and OpenEditor reads the file's texts per part
 * type, edits one and writes them all back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Fensarex.Editor;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
using Fensarex.Imagery;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DrawingData;
using PartType = Fensarex.Editor.PartType;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class AnnotationAdminModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Set only by ShowDialog after construction and read by OpenEditor, so a model built
        /// through the constructor alone keeps it null.
        /// </summary>
        private PropertyPool _propPool;
        private PropertyMetadataProvider _metadataProvider;

        /// <summary>
        /// The builder in InitFields fills these fields through out parameters, so they are null
        /// until InitFields has run.
        /// </summary>
        public class AnnotationFileFields
        {
            public TextWithFavoritesAndActionsField FileName;
            public BoolField UseForAllPartTypes;
            public PrefabSettingsModel.PartTypeAdministrationField UseForPartType;
            public TextField FillChar;
        }

        private AnnotationFileFields AnnotationFile = new AnnotationFileFields();

        /// <summary>
        /// InitFields does not read _metadataProvider, so assigning it afterwards is enough.
        /// </summary>
        public AnnotationAdminModel(PropertyMetadataProvider metadataProvider)
        {
            InitFields();
            _metadataProvider = metadataProvider;
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            PropertiesCategory generalCategory;
            builder.RootCategory(out generalCategory, AnnotationAdminStrings.AnnotationFile);

            // The favorites list is the set of .a3d files found when the model is built, and the
            // action button runs RunOpenFileDialog.
            builder.TextWithFavoritesAndActionsField(
                    out AnnotationFile.FileName,
                    AnnotationAdminStrings.FileName, AnnotationAdminStrings.FileNameHelp,
                    new ActionDescriptor(IconId12X12.No397_MoreShort, new Action(RunOpenFileDialog)),
                    GetA3dFiles());
            builder.BoolField(out AnnotationFile.UseForAllPartTypes,
                AnnotationAdminStrings.UseForAllPartTypes, AnnotationAdminStrings.UseForAllPartTypesHelp);
            builder.PartTypeField(out AnnotationFile.UseForPartType,
                AnnotationAdminStrings.UseForPartType, AnnotationAdminStrings.UseForPartTypeHelp);
            builder.TextField(out AnnotationFile.FillChar,
                AnnotationAdminStrings.FillChar, AnnotationAdminStrings.FillCharHelp);

            // A subcategory whose action button runs OpenEditor.
            builder.
                SubCategory(AnnotationAdminStrings.OpenEditor, AnnotationAdminStrings.OpenEditorHelp).
                WithActionDescriptors(new[] { new CategoryActionDescriptor(IconId12X12.No397_MoreShort, new Action(OpenEditor)) { Enabled=true } });
        }

        public void RunOpenFileDialog()
        {
            // The picker starts at the current name inside the annotation folder, so a value of
            // "wall" starts it at wall.a3d in that folder.
            string relativePath = ((AnnotationFile.FileName.Value)+".a3d");
            string path = System.IO.Path.Combine(GetA3dFolderPath(), relativePath);

            string filter = string.Format("{0} (*.a3d)|*.a3d", AnnotationAdminStrings.Filter);
            bool done = FileDialogUtils.ShowOpenFileDialog(AnnotationAdminStrings.OpenA3dFile, ref path, filter);

            // - reload to update favorites
            AnnotationFile.FileName.Favorites = GetA3dFiles();

            // Only the bare name is kept, so a file picked from another folder is later looked up
            // in the annotation folder under that name.
            if(done)
            {
                AnnotationFile.FileName.Value = System.IO.Path.GetFileNameWithoutExtension(path);
            }
        }

        public Fensarex.DialogsBase.PropertiesDialog.ListFieldOptions<string> GetA3dFiles()
        {
            Fensarex.DialogsBase.PropertiesDialog.ListFieldOptions<string> ret = new Fensarex.DialogsBase.PropertiesDialog.ListFieldOptions<string>();
            // Only the top level of the folder is searched.
            foreach(string file in System.IO.Directory.GetFiles(GetA3dFolderPath(), "*.a3d", SearchOption.TopDirectoryOnly))
            {
                string name = System.IO.Path.GetFileNameWithoutExtension(file);
                // The bare file name serves as both the value and the display text.
                ret.Add(name, null, name);
            }
            return ret;
        }

        /// <summary>
        /// A relative system path is anchored on Config.StrakonDirectory and a rooted one is used
        /// unchanged, so "annotation" becomes the annotation subfolder of that directory.
        /// </summary>
        public string GetA3dFolderPath()
        {
            string pathRelative = string.Empty;
            string pathAbsolute = string.Empty;

            Strakon.GetSystemPath(false, "annotation", "", out pathRelative);

            if(System.IO.Path.IsPathRooted(pathRelative) == false)
            {
                pathAbsolute = System.IO.Path.Combine(Config.StrakonDirectory, pathRelative);
            }
            else
            {
                pathAbsolute = pathRelative;
            }

            return pathAbsolute;
        }

        /// <summary>
        /// Always under the install directory, whatever folder GetA3dFolderPath returns.
        /// </summary>
        public string GetStandardA3DPath()
        {
            return System.IO.Path.Combine(Config.StrakonDirectory,
                "annotation", "standard.a3d");
        }

        public void OpenEditor()
        {
            // The prefix test is case-sensitive, so "standard_old" is refused but "Standard" is
            // not, and it runs before the empty-name test.
            if(AnnotationFile.FileName.Value.StartsWith("standard")==true)
            {
                NotifyDialog.ShowMessage(AnnotationAdminStrings.Report, AnnotationAdminStrings.FileStandardA3dCannotBeEdited, NotifyButtonSet.Ok);
            }
            else if(AnnotationFile.FileName.Value ==string.Empty)
            {
                NotifyDialog.ShowMessage(AnnotationAdminStrings.Report,
                    AnnotationAdminStrings.NameShouldNotBeEmtpy+"\n"+AnnotationAdminStrings.EnterName, NotifyButtonSet.Ok);
            }
            else
            {
                string file= AnnotationFile.FileName.Value+ ".a3d";
                // The same path is used for reading, writing and SoftUnlock, so all three act on
                // one file.
                string reletivePath;
                Strakon.GetSystemPath(true, "annotation", file, out reletivePath);

                Dictionary<PartType, string> annotationsInFile= new Dictionary<PartType, string>();
                List<PartType> partTypes = new List<PartType>();

                // This fills the map of text per part type and the list of part types, and nothing
                // further happens unless it returns true.
                bool isntStdFile =Fensarex.Editor.Dialogs.readDataForAnnotationEditorDialog(reletivePath, ref annotationsInFile, ref partTypes);

                if(isntStdFile)
                {
                    // Target key is -1 for all part types, the field's value when one is chosen,
                    // and 0 otherwise; the null test checks the field object, not its value.
                    PartType targetPartType;
                    string strPartType;
                    if(AnnotationFile.UseForAllPartTypes.Value==true)
                    {
                        targetPartType = new PartType(-1);
                        strPartType=AnnotationAdminStrings.AllPartTypes;
                    }
                    else if(AnnotationFile.UseForPartType !=null)
                    {
                        targetPartType= new PartType(AnnotationFile.UseForPartType.Value);
                        strPartType=AnnotationFile.UseForPartType.GetValueToDisplay().ToString();
                    }
                    else
                    {
                        targetPartType = new PartType(0);
                        strPartType= AnnotationAdminStrings.PartsWithoutPartType;
                    }

                    // The editor is offered the pool's entries plus the static definitions, and
                    // the first empty list is replaced at once.
                    List<Property> properties = new List<Property>();
                    properties = _propPool.GetPropertyEntries();
                    properties.AddRange(PropertyPool.GetStaticDefinitions());

                    string textData="";

                    // Keys are matched by GetValue rather than dictionary equality, and if none
                    // match the editor starts from empty text.
                    foreach (KeyValuePair<PartType, string> item in annotationsInFile)
                    {
                        if (item.Key.GetValue() == targetPartType.GetValue())
                        {
                            textData = item.Value;
                            break;
                        }
                    }


                    // Text holding an RTF marker, such as "{\rtf1...", is passed as type 1, and
                    // anything else as plain type 0.
                    int type = textData.Contains("\\rtf") ? 1 : 0;
                    TextData data = new TextData { Data = textData, Type = type };
                    bool ok = AnnotationEditor.ShowDialog(_metadataProvider, ref data, properties, AnnotationFile.FillChar.Value, strPartType);

                    textData = data.Data;
                    if (ok)
                    {
                        // Both branches store the text under the target key; the indexer adds or
                        // replaces as needed.
                        if(annotationsInFile.Count==0)
                        {
                            annotationsInFile.Add(targetPartType, textData);
                        }
                        else
                        {
                            annotationsInFile[targetPartType]= textData;
                        }

                        // For all part types the map is rebuilt so every listed part type gets the
                        // same text and the -1 entry is dropped; an empty list leaves no entries
                        // to write.
                        if(AnnotationFile.UseForAllPartTypes.Value==true)
                        {
                            annotationsInFile.Clear();
                            foreach(PartType part in partTypes)
                            {
                                annotationsInFile[part] = textData;
                            }
                        }

                        Fensarex.Editor.Dialogs.writeDataOfAnnotationEditorDialog(reletivePath, annotationsInFile);
                    }
                    else
                    {
                        // On cancel nothing is written and only the soft lock on the file is
                        // released.
                        Strakon.SoftUnlock(reletivePath);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a newly typed file name that matches no existing file, and keeps the part-type
        /// field in step with the all-part-types flag.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (AnnotationFile.FileName.Changed && AnnotationFile.FileName.Value != string.Empty)
            {
                bool existing = false;
                ListFieldOptions<string> favorites = AnnotationFile.FileName.Favorites;
                foreach(Fensarex.DialogsBase.PropertiesDialog.ListFieldOption<string> item in favorites)
                {
                    // The match ignores case and checks every favorite, with no early exit.
                    existing |= string.Equals(AnnotationFile.FileName.Value, item.Value, StringComparison.OrdinalIgnoreCase);
                }

                if(existing==false)
                {
                    // For this reason an unknown name is swapped for the first existing file, and
                    // it stays unchanged when the folder has no files.
                    if(updateReason==PropertiesUpdateReason.NotUpdate)
                    {
                        //- choose the first existing file as suggestion
                        if(favorites.Count>0)
                        {
                            AnnotationFile.FileName.Value = favorites[0].Value;
                        }
                    }
                    else
                    {
                        //- take standard.a3d, store it under a new name
                        string std = GetStandardA3DPath();
                        // The copy overwrites any file of that name, and if standard.a3d is
                        // missing the name stays unknown and nothing is created.
                        if(File.Exists(std) == true)
                        {
                            System.IO.File.Copy(std, System.IO.Path.Combine(GetA3dFolderPath(), AnnotationFile.FileName.Value+
                                ".a3d"), true);
                            //-add also to favorites
                            favorites.Add(AnnotationFile.FileName.Value, null, AnnotationFile.FileName.Value);
                            AnnotationFile.FileName.Favorites = favorites;
                        }
                    }
                }
            }

            if (AnnotationFile.UseForAllPartTypes.Changed)
            {
                // The single part type can be chosen only while all part types is off.
                AnnotationFile.UseForPartType.Enabled = !AnnotationFile.UseForAllPartTypes.Value;
            }
        }

        /// <summary>
        /// Shows the relative annotation path in parentheses, such as " (annotation)", plus an
        /// upper-case marker for standalone projects.
        /// </summary>
        public override string Suffix
        {
            get
            {
                string relativePath;
                StrakonInterfaces.Services.Strakon.GetSystemPath(false, "annotation", "", out relativePath);
                string result = " (" + relativePath + ")";
                if(StrakonInterfaces.Services.Strakon.IsStandaloneProject()==true)
                {
                    result += " ["+Strings.SelfSufficient.ToUpper() + "]";
                }

                return result;
            }
        }

        /// <summary>
        /// Returns false without showing anything when administration is forbidden, and true only
        /// after OK has saved the values.
        /// </summary>
        public static bool ShowDialog(PropertyMetadataProvider metadataProvider, PropertyPool propPool)
        {
            if(StrakonPackages.IsAdministrationForbidden()==true)
            {
                return false;
            }

            var model = new AnnotationAdminModel(metadataProvider);
            // The pool is assigned here because the constructor does not take it, and OpenEditor
            // needs it.
            model._propPool = propPool;

            var mapper = new AnnotationAdminSettingsValueMapper(model);
            // Fields get their stored values before the dialog opens, and PutValues saves them
            // only on OK.
            mapper.GetValues();

            if (StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Minimal,
                model, AnnotationAdminStrings.AnnotationAdmin, "AnnotationAdminModel")
                == DialogResult.OK)
            {
                mapper.PutValues();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Links each field of the model to a stored setting with a type code, a default and a
        /// converter.
        /// </summary>
        public class AnnotationAdminSettingsValueMapper : StrakonValueMapper
        {

            private readonly AnnotationAdminModel _model;

            public AnnotationAdminSettingsValueMapper(AnnotationAdminModel model)
            {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Defaults are the file "standard", no part type, all part types on, and ":" as
                // fill character.
                yield return Mapping(_model.AnnotationFile.FileName, StrasysVor("CHR__VAL", "cube_annotationtemplate_lastdialogfile", "standard"), QuotedString);
                yield return Mapping(_model.AnnotationFile.UseForPartType, StrasysVor("I*2__VAL", "cube_annotationtemplate_parttype", ""), IntNumberConverter.Instance);
                yield return Mapping(_model.AnnotationFile.UseForAllPartTypes, StrasysVor("L____VAL", "cube_annotationtemplate_allparttypes", "1"), BoolTo10);
                yield return Mapping(_model.AnnotationFile.FillChar, StrasysVor("CHR__VAL", "cube_annotationtemplate_fillchar", ":"), QuotedString);
            }
        }
    }
}
