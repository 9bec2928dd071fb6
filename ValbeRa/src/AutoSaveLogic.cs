using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValbeRa
{
    #region AutoSave-Funktion
    /// <summary>
    /// AutoSave-Struktur
    /// </summary>
    public struct ASaveStructData
    {
        public string folder_FName;
        public string SlideFolder;
        public string CurrentHeadLSFName;
        public DateTime DateLastReg;
        public ASaveStructData(string folder_FName, string SlideFolder, string CurrentHeadLSFName, DateTime DateLastReg)
        {
            this.folder_FName = folder_FName;
            this.SlideFolder = SlideFolder;
            this.CurrentHeadLSFName = CurrentHeadLSFName;
            this.DateLastReg = DateLastReg;
        }
    }

    /// <summary>
    /// AutoSave Logik
    /// </summary>
    public static partial class AutoSaveLogic
    {
        public static bool Times_Over;

        /// <summary>
        /// AutoSave der offenen Dateien anlegen
        /// </summary>
        /// <param name="cSlide"></param>
        public static void DoAutoSave(List<CSlide> cSlide )
        {
            // Any exception is only logged, so a failed pass skips the final Clear and the entries
            // are kept for the next call.
            try
            {
                CSlide slide;
                string folderName;
                SlideLogic slideLogic = new SlideLogic();

                // Generate_asave_file clears this list before adding, so each pass normally sees
                // one entry.
                foreach (ASaveStructData tmpData in MainForm.asaveData)
                {
                    CSlide tmpSlide = new CSlide();
                    folderName = tmpData.folder_FName;
                    // The open document of this file from the passed list, or an empty one.
                    slide = cSlide.Find(s => s.HeadFullFileName == folderName) ?? new CSlide();

                    //Nur einmal je Datei ausführen falls 2x geöffnet 
                    CSlideHead[] cHead;
                    Dictionary<string, Image> haImg = new Dictionary<string, Image>();

                    // When the file is missing, tmpSlide stays the empty CSlide created above and
                    // haImg stays empty.
                    if (File.Exists(folderName))
                        DecompressFile(tmpData.folder_FName, out cHead, out tmpSlide, out haImg);

                    // The open document, with its images, is compared with the saved file.
                    var result = slideLogic.CompareSlide(slide.cHead, slide.CSlideData, slide.haImg, 
                                            tmpSlide.cHead, tmpSlide.CSlideData, haImg);
                    // A backup is written only when the comparison reports differentHash.
                    if (result ==  SlideLogic.CompareResult.differentHash)
                    {
                        // String.Replace swaps every occurrence of extLSF in the path, not
                        // only the one at the end.
                        CompressAutoSave(folderName.Replace(extLSF,extASave), 
                            out string folder_FName, out string slideFolder, out string currentHeadLSFName);
                    }
                    foreach (Image img in haImg.Values)
                        img.Dispose();
                }


                //Nach erfolgreichem AutoSave die Struktur wieder initialisieren
                MainForm.asaveData.Clear();
                MainForm.lastASave = DateTime.Now;  // Aktuelle Zeit referenzieren
            }
            catch (Exception ex)
            {
                ExceptionLogging.SendErrorToText(ex);
            }
        }

        /// <summary>
        /// Zeit zuweisen und Folder etc für AutoSave Prüfung
        /// </summary>
        public static void SetTime()
        {
            // With no open file, the configured home path is recorded instead.
            if (string.IsNullOrEmpty(MainForm.HeadFullFileName))
            {
                Generate_asave_file(Properties.Settings.Default.strHomePath_LSF, SlideFolder, HeadFileName);
            }
            else
                Generate_asave_file(MainForm.HeadFullFileName, SlideFolder, HeadFileName);

            // Dateinamen/Zeit prüfen/setzen wenn aktiviert
            if (Properties.Settings.Default.bAutoSaveTime)
            {
                double fLastAutoSave = (DateTime.Now - MainForm.lastASave).TotalMinutes;
                // A negative span (clock set back) or one over 1440 minutes (24 hours) restarts
                // the reference time at now.
                if (fLastAutoSave < 0 || fLastAutoSave > 1440)
                    MainForm.lastASave = DateTime.Now;
                // With a setting of 10, Times_Over becomes true once 10 or more minutes have
                // passed since lastASave.
                if (((DateTime.Now - MainForm.lastASave).TotalMinutes) >= Convert.ToInt32(Properties.Settings.Default.fAutoSaveTime))
                    Times_Over = true;
                else
                    Times_Over = false;
            }
        }

        /// <summary>
        /// einzelne Dateienliste für AutoSave erzeugen
        /// </summary>
        /// <param name="lsfFName"></param>
        /// <param name="SlideFolder"></param>
        /// <param name="HeadFileName"></param>
        private static void Generate_asave_file(string lsfFName, string SlideFolder, string HeadFileName)
        {
            // Stoe die Pfadnamen zu den Dateien zur Verarbeitung
            try
            {
                // Clearing first means the list holds a single entry afterwards.
                MainForm.asaveData.Clear();

                MainForm.asaveData.Add(new ASaveStructData(lsfFName, SlideFolder, HeadFileName, DateTime.Now));
            }
            catch (Exception ex)
            {
                ExceptionLogging.SendErrorToText(ex);
            }
        }

        /// <summary>
        /// einzelne Dateienliste für AutoSave erzeugen
        /// </summary>
        /// <param name="lsfFName"></param>
        /// <param name="SlideFolder"></param>
        /// <param name="HeadFileName"></param>
        public static void Generate_asave_file(List<CSlide> cSlide, string lsfFName, string SlideFolder, string HeadFileName)
        {
            // Stoe die Pfadnamen zu den Dateien zur Verarbeitung
            try
            {
                // The cSlide argument is not used.
                MainForm.asaveData.Clear();
                MainForm.asaveData.Add(new ASaveStructData(lsfFName, SlideFolder, HeadFileName, DateTime.Now));
            }
            catch (Exception ex)
            {
                ExceptionLogging.SendErrorToText(ex);
            }
        }
    }

    #endregion
}
