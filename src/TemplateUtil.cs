using System;
using System.IO;
using Microsoft.Office.Interop.Word;

public class TemplateUtil
{
    /// <summary>
    /// Saves Word's active document as name + extension in the add-in's temp folder, in the
    /// format the extension names (.docx as Word XML, anything else as a Word 97-2003 document),
    /// and returns the saved file's path.
    /// </summary>
    public static string SaveTemplate(string name, string extension)
    {
        string tempDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + CommonModule._LogFolder + @"\officeplugin_temp";
        if (!Directory.Exists(tempDirPath))
        {
            Directory.CreateDirectory(tempDirPath);
        }
        object fileName = tempDirPath + @"\" + name + extension;
        object fileFormat = extension.Equals(".docx") ? WdSaveFormat.wdFormatXMLDocument : WdSaveFormat.wdFormatDocument;
        Application objApp = (Application)BrabeLix.Connect.applicationObject;
        objApp.ActiveDocument.SaveAs2(ref fileName, ref fileFormat);
        return fileName.ToString();
    }
}
