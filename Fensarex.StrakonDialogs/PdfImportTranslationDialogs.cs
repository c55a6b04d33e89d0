/*
 * Builds the mapping that translates PDF pens, lines, fonts and layers into Strakon ones for a PDF
 * import. It does this by reconciling the incoming mapping with the one stored in the active .pdi
 * translation file. The constructor loads that file, and ShowDialog then runs a fixed sequence.
 * First come per-category assignment dialogs for entries the file lacks, then merging into the
 * private combined lists and a configuration dialog over those lists. Next is an optional
 * attributes dialog that reports which categories changed, after which those categories are
 * written back into the file mapping and saved. Last, Strakon values are copied from the file
 * mapping into the incoming one. Entries are matched by PdfPen, PdfLine, PdfFont.Name or
 * PdfLayer.Caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil;


namespace Fensarex.StrakonDialogs
{
  /// <summary>
  /// Holds two mappings side by side: NewPSMapping is changed in place and is what the caller sees
  /// after ShowDialog, while FilePSMapping is what SaveChanges writes to FileName.
  /// </summary>
  public class PdfImportTranslationDialogs
  {
    // constructor
    public PdfImportTranslationDialogs(PdfStrakonMapType psMap)
    {
      //raw data (PDF data)
      NewPSMapping = psMap;

      //check the file that has been loaded
      string currentConfig;
      // The profile entry names the active translation file without its extension; when it is
      // absent "standard" is used, which gives standard.pdi in the mapping folder.
      currentConfig = Services.Profile.GetStringWithQuotes("PDI-Datei", "standard");
      FileName = Path.Combine(GetMappingFolderPath(), currentConfig) + ".pdi";
      // FilePSMapping is loaded here at once, because every later method reads it; its category
      // members may still be null when the file holds none of that kind.
      FilePSMapping = PdfStrakonMapType.FromXml(FileName);

    }

    #region Public Properties
    ///New PSMappings
    public PdfStrakonMapType NewPSMapping { get; set; }
    ///Old PSMappings from File
    public PdfStrakonMapType FilePSMapping { get; set; }
    ///Path of the File
    public string FileName { get; set; }
    #endregion
    #region Public Functions
    //function to show the Combination of the files
    public static bool ShowDialog(PdfStrakonMapType psMap, int flags = 0)
    {
      PdfImportTranslationDialogs pitd = new PdfImportTranslationDialogs(psMap); //Instance of the File

      //function caller
      pitd.PdfImportLineAssignment();
      pitd.PdfImportPenAssignment();
      pitd.PdfImportFontAssignment();
      pitd.PdfImportLayerAssignment();

      // Merging runs after the assignment dialogs. The combined lists hold the same entry objects
      // as NewPSMapping and FilePSMapping, not copies, so edits made in the configuration dialog
      // reach those entries.
      pitd.CombineLineMappings();
      pitd.CombinePenMappings();
      pitd.CombineFontMappings();
      pitd.CombineLayerMappings();

      // A fresh map wraps the combined lists; a category that was null in NewPSMapping is null
      // here too. Cancelling returns false before anything is flagged, saved or filled.
      if (!Exports.ShowPdfImportTranslationFileConfigurationDialog(new PdfStrakonMapType()
      {
        LineItems = pitd.lineEntries,
        PenItems = pitd.penEntries,
        FontItems = pitd.fontEntries,
        LayerItems = pitd.layerEntries
      }))
      {
        return false;
      }
      // Imported layers whose PDF caption matches no existing Strakon layer text are flagged for
      // creation unless already flagged. For example, an imported PDF layer "Walls" with no
      // Strakon layer named "Walls" gets NewLayer set to true.
      LayerList strakonLayers = Services.Strakon.GetLayerList();
      if (pitd.layerEntries != null)
      foreach(LayerEntryType layerEntry in pitd.layerEntries.Items.Where(x => x.Import && (!strakonLayers.Items.Exists(y => y.Text.Equals(x.PdfLayer.Caption)) && !x.NewLayer)))
      {
          layerEntry.NewLayer = true;
      }
      // These flags stay false unless the attributes dialog runs, so with the standard file
      // nothing is transferred or saved.
      bool lineChanges = false;
      bool penChanges = false;
      bool fontChanges = false;
      bool layerChanges = false;
      // The attributes dialog is shown only for a translation file other than standard.pdi;
      // cancelling it also returns false.
      if (pitd.FileName != Path.Combine(GetMappingFolderPath(), "standard") + ".pdi")
        if (!ImportPdfAttributesModel.ShowDialog(pitd.FileName, out lineChanges, out penChanges, out fontChanges, out layerChanges))
            return false;
      // Each category reported as changed is merged into FilePSMapping before the single save
      // below.
      if (lineChanges)
        pitd.TransferLineChangesToPSMapFile();
      if (penChanges)
        pitd.TransferPenChangesToPSMapFile();
      if (fontChanges)
        pitd.TransferFontChangesToPSMapFile();
      if (layerChanges)
        pitd.TransferLayerChangesToPSMapFile();
      if(lineChanges||fontChanges||penChanges||layerChanges)
        pitd.SaveChanges();

      //override values of the new mapping with the values of the translation file
      pitd.FillNewPSMapDefaultPenValues();
      pitd.FillNewPSMapDefaultLineValues();
      pitd.FillNewPSMapDefaultFontValues();
      pitd.FillNewPSMapDefaultLayerValues();
      // Reaching this point means every dialog that was shown was confirmed; the psMap passed in
      // now carries the file's Strakon values.
      return true;
    }
    #endregion

    #region Static functions

    //get Folder mapping Path
    public static string GetMappingFolderPath()
    {
      // Both the constructor and the standard-file check in ShowDialog build their paths from this
      // "mapping" subfolder.
      return Path.Combine(Fensarex.StrakonUtil.Config.StrakonDirectory, "mapping");
    }

    #endregion

    #region Dialogs
    //function to update the translations file with new data
    public bool PdfImportPenAssignment()
    {
      // The pen dialog opens only when NewPSMapping has pens. It loads all assignments if the file
      // has no pens, otherwise it observes differences when at least one incoming pen is missing
      // from the file. The loop stops at the first missing pen, so the dialog opens once. The
      // result is the dialog's return value, or false when no dialog was shown.
      bool newFileSaved = false;
      if (NewPSMapping.PenItems != null)
        if (NewPSMapping.PenItems.Items.Count != 0)
        {
          if (FilePSMapping.PenItems == null || FilePSMapping.PenItems.Items.Count == 0)
            newFileSaved = PdfImportTranslationFilePenDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.LoadAllAssignments);
          else
          {
            foreach (PenEntryType xmlPen in NewPSMapping.PenItems.Items)
              if (!FilePSMapping.PenItems.Items.Exists(x => x.PdfPen.Equals(xmlPen.PdfPen)))
              {
                newFileSaved = PdfImportTranslationFilePenDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.ObserveDifference);
                break;
              }
          }
        }

      return newFileSaved;
    }

    public bool PdfImportFontAssignment()
    {
      // Same scheme as for pens, keyed on PdfFont.Name only, so a font with the same name but
      // other properties counts as already known.
      bool newFileSaved = false;
      if (NewPSMapping.FontItems != null)
        if (NewPSMapping.FontItems.Items.Count != 0)
        {
          if (FilePSMapping.FontItems == null || FilePSMapping.FontItems.Items.Count == 0)
            newFileSaved = PdfImportTranslationFileFontDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.LoadAllAssignments);
          else
          {
            foreach (FontEntryType xmlFont in NewPSMapping.FontItems.Items)
              if (!FilePSMapping.FontItems.Items.Exists(x => x.PdfFont.Name.Equals(xmlFont.PdfFont.Name)))
              {
                newFileSaved = PdfImportTranslationFileFontDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.ObserveDifference);
                break;
              }
          }
        }

      return newFileSaved;
    }


    public bool PdfImportLineAssignment()
    {
      // Same scheme as for pens, keyed on PdfLine equality.
      bool newFileSaved = false;
      if (NewPSMapping.LineItems != null)
        if (NewPSMapping.LineItems.Items.Count != 0)
        {
          if (FilePSMapping.LineItems == null || FilePSMapping.LineItems.Items.Count == 0)
            newFileSaved = PdfImportTranslationFileLineDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.LoadAllAssignments);
          else
          {
            foreach (LineEntryType xmlLine in NewPSMapping.LineItems.Items)
              if (!FilePSMapping.LineItems.Items.Exists(x => x.PdfLine.Equals(xmlLine.PdfLine)))
              {
                newFileSaved = PdfImportTranslationFileLineDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.ObserveDifference);
                break;
              }
          }
        }

      return newFileSaved;
    }

    public bool PdfImportLayerAssignment()
    {
      bool newFileSaved = false;
      if (NewPSMapping.LayerItems != null)
        if (NewPSMapping.LayerItems.Items.Count != 0)
        {
          // The incoming default layer number is replaced by the file's before any dialog opens.
          // Unlike the other categories, a null Items list in the file is treated like an empty
          // one.
          if (FilePSMapping.LayerItems != null)
            NewPSMapping.LayerItems.DefaultStrakonLayerNum = FilePSMapping.LayerItems.DefaultStrakonLayerNum;
          if (FilePSMapping.LayerItems == null || FilePSMapping.LayerItems.Items == null || FilePSMapping.LayerItems.Items.Count == 0)
            newFileSaved = PdfImportTranslationFileLayerDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.LoadAllAssignments);
          else
          {
            foreach (LayerEntryType xmlLayer in NewPSMapping.LayerItems.Items)
              if (!FilePSMapping.LayerItems.Items.Exists(x => x.PdfLayer.Caption.Equals(xmlLayer.PdfLayer.Caption)))
              {
                newFileSaved = PdfImportTranslationFileLayerDialog.ShowDialog(FileName, NewPSMapping, AssignmentsRangeFlag.ObserveDifference);
                break;
              }
          }
        }

      return newFileSaved;
    }
    #endregion

    #region Combine Pen
    public void CombinePenMappings()
    {
      // penEntries becomes the incoming pens missing from the file, followed by every file pen, so
      // the file entry wins over an incoming one with an equal PdfPen. Example: incoming {A, B}
      // and file {B, C} give {A, B from file, C}. If NewPSMapping has no pens, penEntries is left
      // as it was, which is null on a new instance.
      if (NewPSMapping.PenItems != null)
      {
        penEntries = new PenEntriesType();
        penEntries.Items = new List<PenEntryType>();
        // With no pens in the file, the incoming pens are taken as they are.
        if (FilePSMapping == null || FilePSMapping.PenItems == null)
        {
          penEntries.Items.AddRange(NewPSMapping.PenItems.Items);
        }
        else
        {
          foreach (PenEntryType xmlPen in NewPSMapping.PenItems.Items)
            if (!FilePSMapping.PenItems.Items.Exists(x => x.PdfPen.Equals(xmlPen.PdfPen)))
              penEntries.Items.Add(xmlPen);
          penEntries.Items.AddRange(FilePSMapping.PenItems.Items);
        }
      }
    }
    #endregion

    #region Combine Line
    public void CombineLineMappings()
    {
      // Same merge as for pens, keyed on PdfLine.
      if (NewPSMapping.LineItems != null)
      {
        lineEntries = new LineEntriesType();
        lineEntries.Items = new List<LineEntryType>();
        if (FilePSMapping == null || FilePSMapping.LineItems == null)
        {
          lineEntries.Items.AddRange(NewPSMapping.LineItems.Items);
        }
        else
        {
          foreach (LineEntryType xmlLine in NewPSMapping.LineItems.Items)
            if (!FilePSMapping.LineItems.Items.Exists(x => x.PdfLine.Equals(xmlLine.PdfLine)))
              lineEntries.Items.Add(xmlLine);
          lineEntries.Items.AddRange(FilePSMapping.LineItems.Items);
        }
      }
    }
    #endregion

    #region Combine Font
    public void CombineFontMappings()
    {
      // Same merge as for pens, keyed on PdfFont.Name.
      if (NewPSMapping.FontItems != null)
      {
        fontEntries = new FontEntriesType();
        fontEntries.Items = new List<FontEntryType>();
        if (FilePSMapping == null || FilePSMapping.FontItems == null)
        {
          fontEntries.Items.AddRange(NewPSMapping.FontItems.Items);
        }
        else
        {
          foreach (FontEntryType xmlFont in NewPSMapping.FontItems.Items)
            if (!FilePSMapping.FontItems.Items.Exists(x => x.PdfFont.Name.Equals(xmlFont.PdfFont.Name)))
              fontEntries.Items.Add(xmlFont);
          fontEntries.Items.AddRange(FilePSMapping.FontItems.Items);
        }
      }
    }
    #endregion    

    #region Combine Layer
    public void CombineLayerMappings()
    {
      if (NewPSMapping.LayerItems != null && NewPSMapping.LayerItems.Items != null)
      {
        // With no file layers, layerEntries is NewPSMapping.LayerItems itself rather than a new
        // list, so the NewLayer flags set in ShowDialog land directly on the incoming mapping.
        if (FilePSMapping == null || FilePSMapping.LayerItems == null || FilePSMapping.LayerItems.Items == null)
        {
          layerEntries = NewPSMapping.LayerItems;
        }
        else
        {
          layerEntries = new LayerEntriesType();
          layerEntries.Items = new List<LayerEntryType>();
          foreach (LayerEntryType xmlLayer in NewPSMapping.LayerItems.Items)
            if (!FilePSMapping.LayerItems.Items.Exists(x => x.PdfLayer.Caption.Equals(xmlLayer.PdfLayer.Caption)))
              layerEntries.Items.Add(xmlLayer);
          layerEntries.Items.AddRange(FilePSMapping.LayerItems.Items);
          // The default comes from the incoming mapping, which PdfImportLayerAssignment has
          // already set to the file's value when the file has layers.
          layerEntries.DefaultStrakonLayerNum = NewPSMapping.LayerItems.DefaultStrakonLayerNum;
        }
      }
    }
    #endregion

    #region Save Changes in Translation File
    /// Transfer all Font changes to Psm in PdfImportTranslationFile
    public void TransferFontChangesToPSMapFile()
    {
      // Existing file fonts are kept unchanged; only incoming fonts with an unknown name are
      // appended. With no fonts in the file, the incoming font collection object itself is taken
      // over.
      if (FilePSMapping.FontItems == null)
        FilePSMapping.FontItems = NewPSMapping.FontItems;
      else
      {
        foreach (FontEntryType xmlFont in NewPSMapping.FontItems.Items)
          if (!FilePSMapping.FontItems.Items.Exists(x => x.PdfFont.Name.Equals(xmlFont.PdfFont.Name)))
            FilePSMapping.FontItems.Items.Add(xmlFont);
      }
    }
    /// Transfer all Layer changes to Psm in PdfImportTranslationFile
    public void TransferLayerChangesToPSMapFile()
    {
      // Besides appending unknown captions, this overwrites the file's default layer number with
      // the incoming one.
      if (FilePSMapping.LayerItems == null)
        FilePSMapping.LayerItems = NewPSMapping.LayerItems;
      else
      {
        FilePSMapping.LayerItems.DefaultStrakonLayerNum = NewPSMapping.LayerItems.DefaultStrakonLayerNum;
        foreach (LayerEntryType xmlLayer in NewPSMapping.LayerItems.Items)
          if (!FilePSMapping.LayerItems.Items.Exists(x => x.PdfLayer.Caption.Equals(xmlLayer.PdfLayer.Caption)))
            FilePSMapping.LayerItems.Items.Add(xmlLayer);
      }
    }
    /// Transfer all Line changes to Psm in PdfImportTranslationFile
    public void TransferLineChangesToPSMapFile()
    {
      // Appends incoming lines with no equal PdfLine in the file, or takes over the whole
      // collection when the file has none.
      if (FilePSMapping.LineItems == null)
        FilePSMapping.LineItems = NewPSMapping.LineItems;
      else
      {
        foreach (LineEntryType xmlLine in NewPSMapping.LineItems.Items)
          if (!FilePSMapping.LineItems.Items.Exists(x => x.PdfLine.Equals(xmlLine.PdfLine)))
            FilePSMapping.LineItems.Items.Add(xmlLine);
      }
    }
    /// Transfer all Pen changes to Psm in PdfImportTranslationFile
    public void TransferPenChangesToPSMapFile()
    {
      // Appends incoming pens with no equal PdfPen in the file, or takes over the whole collection
      // when the file has none.
      if (FilePSMapping.PenItems == null)
        FilePSMapping.PenItems = NewPSMapping.PenItems;
      else
      {
        foreach (PenEntryType xmlPen in NewPSMapping.PenItems.Items)
          if (!FilePSMapping.PenItems.Items.Exists(x => x.PdfPen.Equals(xmlPen.PdfPen)))
            FilePSMapping.PenItems.Items.Add(xmlPen);
      }
    }

    /// Transfer the Strakon Number to the new PSMap
    public void FillNewPSMapDefaultPenValues()
    {
      // Only the Strakon pen number is copied, from the file pen with an equal PdfPen; StrakonPen
      // is created when missing. Incoming pens with no match keep their values.
      if (FilePSMapping.PenItems == null || NewPSMapping.PenItems == null)
        return;
      foreach (PenEntryType xmlPen in NewPSMapping.PenItems.Items)
      {
        // After a transfer, an incoming pen that was appended to the file finds itself here, so
        // its number is unchanged.
        PenEntryType tmp = FilePSMapping.PenItems.Items.Find(x => x.PdfPen.Equals(xmlPen.PdfPen));
        if (tmp != null)
        {
          if (xmlPen.StrakonPen == null)
            xmlPen.StrakonPen = new StrakonPenType();
          xmlPen.StrakonPen.Number = tmp.StrakonPen.Number;
        }
      }
    }
    /// Transfer the Strakon Number to the new PSMap
    public void FillNewPSMapDefaultLineValues()
    {
      // Same as for pens: copies the Strakon line number from the file line with an equal PdfLine.
      if (FilePSMapping.LineItems == null || NewPSMapping.LineItems == null)
        return;
      foreach (LineEntryType xmlLine in NewPSMapping.LineItems.Items)
      {
        LineEntryType tmp = FilePSMapping.LineItems.Items.Find(x => x.PdfLine.Equals(xmlLine.PdfLine));
        if (tmp != null)
        {
          if (xmlLine.StrakonLine == null)
            xmlLine.StrakonLine = new StrakonLineType();
          xmlLine.StrakonLine.Number = tmp.StrakonLine.Number;
        }
      }
    }
    /// Transfer the Strakon Number to the new PSMap
    public void FillNewPSMapDefaultFontValues()
    {
      // Same as for pens: copies the Strakon font number from the file font with the same name.
      if (FilePSMapping.FontItems == null || NewPSMapping.FontItems == null)
        return;
      foreach (FontEntryType xmlFont in NewPSMapping.FontItems.Items)
      {
        FontEntryType tmp = FilePSMapping.FontItems.Items.Find(x => x.PdfFont.Name.Equals(xmlFont.PdfFont.Name));
        if (tmp != null)
        {
          if (xmlFont.StrakonFont == null)
            xmlFont.StrakonFont = new StrakonFontType();
          xmlFont.StrakonFont.Number = tmp.StrakonFont.Number;
        }
      }
    }
    /// Transfer the Strakon Number to the new PSMap
    public void FillNewPSMapDefaultLayerValues()
    {
      if (FilePSMapping.LayerItems == null || NewPSMapping.LayerItems == null)
        return;
      foreach (LayerEntryType xmlLayer in NewPSMapping.LayerItems.Items)
      {
        // Layers also take the Strakon name, the Import flag and the NewLayer flag from the file
        // entry. This replaces the NewLayer flags set earlier in ShowDialog.
        LayerEntryType tmp = FilePSMapping.LayerItems.Items.Find(x => x.PdfLayer.Caption.Equals(xmlLayer.PdfLayer.Caption));
        if (tmp != null)
        {
          if (xmlLayer.StrakonLayer == null)
            xmlLayer.StrakonLayer = new StrakonLayerType();
          xmlLayer.StrakonLayer.Number = tmp.StrakonLayer.Number;
          xmlLayer.StrakonLayer.Name = tmp.StrakonLayer.Name;
          xmlLayer.Import = tmp.Import;
          xmlLayer.NewLayer = tmp.NewLayer;
        }
      }
    }
    ///Save the changes in PdfImportTranslation File
    public void SaveChanges()
    {
      // Writes the whole FilePSMapping, not only the changed categories, to the active translation
      // file.
      PdfStrakonMapType.ToXml(FileName, FilePSMapping);
    }
    #endregion

    #region Private Fields
    /// <summary>
    /// Combined lists built by the Combine methods and passed to the configuration dialog; each
    /// stays null when the incoming mapping has no entries of its kind.
    /// </summary>
    private PenEntriesType penEntries;
    private LineEntriesType lineEntries;
    private FontEntriesType fontEntries;
    private LayerEntriesType layerEntries;
    #endregion

  }
}
