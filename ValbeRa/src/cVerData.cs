/*
 * Implements the program's activation check and decides its runtime mode, keeping a serialized
 * one-element SK array in a .dat file named after the executable. InitFirst runs first: it pads
 * the key buffer and, when no valid file exists, takes a machine snapshot, asks for keys through
 * FrmKeyInput and writes the file. KeyCheck then reloads the stored record, compares its machine
 * name and processor string with the current ones, may force a reactivation, and sets ProgramMode
 * to Full, Reduced or Demo from the stored keys. Only the BinaryFile save mode reads or writes
 * anything; the other modes always work on a fresh record.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Management;
using System.Text.RegularExpressions;

namespace ValbeRa
{
    public sealed class cVerData
    {
        /// <summary>
        /// Defaults to Program, the first enum value. In that mode KExists is always false, ReadK
        /// always returns a fresh record and SaveK writes nothing.
        /// </summary>
        private cVerData.SaveMode mSaveMode;

        private cVerData.ProgRuntimeMode mProgramMode;

        /// <summary>
        /// Written into kp1 of every new record, with keyendpointer in kp2; nothing in this class
        /// reads them back.
        /// </summary>
        private string keyentrypointer = "~.>|??";

        /// <summary>
        /// Copied into pw of every new record; this class never compares it.
        /// </summary>
        private string password = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// The alphabet used by PartInfo, GeneratePart and Codieren. KeyCheck and GiveFreeBack
        /// replace it with numalpha before decoding, so the results of those helpers depend on
        /// which method ran first.
        /// </summary>
        private string possiblechars = "123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        private string keyendpointer = "??|<.~";

        /// <summary>
        /// Empty until InitFirst pads it to 2255 '-' characters; it fills lz, lz2 and lz3 of each
        /// new record.
        /// </summary>
        private string keybuffer = string.Empty;

        private string publickey1 = "23897-20983-13672-65782-20988";

        /// <summary>
        /// Holds the same 35 characters as the initial possiblechars, in a different order.
        /// </summary>
        private string numalpha = "Q6V1LU3WYS5M78RXZD9NAPBCEFGH4IJK2OT";

        public enum SaveMode
        {
            Program,
            Registry,
            BinaryFile
        }

        public enum ProgRuntimeMode
        {
            Full,
            Reduced,
            Demo
        }

        /// <summary>
        /// One activation record; the class always handles it as a one-element array. kennung holds
        /// the fixed marker that KExists tests, rk the registration key, fk the free key, mn the
        /// machine name, pn the processor string from RunQuery, and dt the creation time that
        /// IsReact measures from.
        /// </summary>
        [Serializable]
        public struct SK
        {
            public string kp1;
            public string lz;
            public string kennung;
            public string cml;
            public string cd;
            public string mn;
            public string pk1;
            public string rk;
            public string nl;
            public string lz2;
            public OperatingSystem os;
            public string sd;
            public int ti;
            public Guid gd;
            public string fk;
            public string pw;
            public Version vers;
            public long stor;
            public int pc;
            public string udm;
            public string lz3;
            public string pn; // ProcessorID
            public int ec;
            public DateTime dt;
            public string kp2;
        }

        /// <summary>
        /// Resolves each type name in the stream and accepts only SK, SK[] and the framework types
        /// that SK's fields need. Any other type makes deserialization throw
        /// SerializationException.
        /// </summary>
        private sealed class SKBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t == typeof(SK) || t == typeof(SK[]) ||
                    t == typeof(OperatingSystem) || t == typeof(Version) ||
                    t == typeof(PlatformID) || t == typeof(Guid) ||
                    t == typeof(DateTime) || t == typeof(string))
                    return t;
                throw new SerializationException("Unexpected type in key file.");
            }
        }

        private char[] publickey2 = "KEY_PLACEHOLDER".ToCharArray();

        private string num = "123456789";

        private string alpha = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Cleared when InitFirst finds an existing valid record. KeyCheck runs its second
        /// activation attempt only when this is false, so the run that created the file skips that
        /// block.
        /// </summary>
        private bool bFirstAct = true;

        /// <summary>
        /// Scratch records shared between methods. GetSysK builds sk1 for SaveK, Reactivate builds
        /// sk2 for SaveK2, and KeyCheck reuses sk1 for the stored record and sk2 for the current
        /// machine.
        /// </summary>
        private cVerData.SK[] sk1 = new cVerData.SK[1];
        private cVerData.SK[] sk2 = new cVerData.SK[1];

        public cVerData.SaveMode DataSaveMode
        {
            get
            {
                return mSaveMode;
            }
            set
            {
                mSaveMode = value;
            }
        }

        public cVerData.ProgRuntimeMode ProgramMode
        {
            get
            {
                return mProgramMode;
            }
            set
            {
                mProgramMode = value;
            }
        }

        public void InitFirst()
        {
            // Must run before KMakeNew so the lz fields get the padding. Repeated calls keep the
            // length at 2255, because PadLeft does not change a string that is already that long.
            keybuffer = keybuffer.PadLeft(2255, '-');

            // With no valid file, GetSysK fills sk1 with a snapshot and keys, and SaveK(false)
            // writes it. If a file exists but carries the wrong marker, SaveK(false) refuses to
            // overwrite it and shows its error message.
            if (KExists() == false)
            {
                GetSysK(true);
                SaveK(false);
            }
            else
            {
                bFirstAct = false;
            }
        }

        /// <summary>
        /// True only in BinaryFile mode, when the .dat file deserializes and its first record
        /// carries the fixed kennung marker. A file that cannot be read throws from Deserialize
        /// instead of returning false.
        /// </summary>
        private bool KExists()
        {
            switch (this.DataSaveMode)
            {
                case cVerData.SaveMode.BinaryFile:
                    {
                        // The path is the executable path lower-cased with ".exe" replaced by
                        // ".dat", e.g. C:\Prog\App.exe gives c:\prog\app.dat.
                        string fName = System.Windows.Forms.Application.ExecutablePath.ToLower().Replace(".exe", ".dat");
                        if (File.Exists(fName) == true)
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            bf.Binder = new SKBinder();
                            FileStream fs = new
                               FileStream(fName,
                                          FileMode.Open,
                                          FileAccess.Read,
                                          FileShare.Read);
                            SK[] sk = (bf.Deserialize(fs) as SK[]);
                            fs.Close();

                            if (sk[0].kennung == "REBEL_CP_2000_BRIREVO")
                                return true;
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                case cVerData.SaveMode.Program:
                    {
                        return false;
                    }
                case cVerData.SaveMode.Registry:
                    {
                        return false;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Fills sk1 with a fresh machine snapshot. Its keys come from the stored record, or from
        /// the FrmKeyInput dialog when the stored rk is empty, or when fk is empty and AskForKeys
        /// is true.
        /// </summary>
        private void GetSysK(bool AskForKeys)
        {
            sk1 = null;
            sk1 = KMakeNew();

            sk2 = null;
            sk2 = ReadK();

            // A missing or unreadable file gives a fresh record from ReadK, whose rk is empty, so
            // the dialog is always shown on first activation.
            if (sk2[0].rk == "" || (sk2[0].fk == "" && AskForKeys != false))
            {
                FrmKeyInput e = new FrmKeyInput();
                e.ShowDialog();
    
                // rk joins five boxes with '-', so five-character entries give the 29-character
                // form that CorrectProgram requires. fk joins six boxes in the order 10, 9, 8, 7,
                // 6, 12.
                sk1[0].rk = e.textBox1.Text.ToUpper() + "-" +
                    e.textBox2.Text.ToUpper() + "-" +
                    e.textBox3.Text.ToUpper() + "-" +
                    e.textBox4.Text.ToUpper() + "-" +
                    e.textBox5.Text.ToUpper();
                sk1[0].fk = e.textBox10.Text.ToUpper() + "-" +
                    e.textBox9.Text.ToUpper() + "-" +
                    e.textBox8.Text.ToUpper() + "-" +
                    e.textBox7.Text.ToUpper() + "-" +
                    e.textBox6.Text.ToUpper() + "-" +
                    e.textBox12.Text.ToUpper();

                // When a valid file already exists, the new keys go into the stored record sk2,
                // which keeps its original snapshot and dt, and SaveK2(true) replaces the file.
                // Otherwise the caller saves sk1.
                if (this.KExists() == true)
                {
                    sk2[0].rk = sk1[0].rk;
                    sk2[0].fk = sk1[0].fk;

                    SaveK2(true);
                }
            }
            else
            {
                // The stored keys are reused, so no dialog appears.
                sk1[0].rk = sk2[0].rk;
                sk1[0].fk = sk2[0].fk;
            }
        }

        /// <summary>
        /// In BinaryFile mode it returns the stored record, or a fresh KMakeNew record when the
        /// file is missing or fails to load; in every other mode it returns a fresh record. A fresh
        /// record has empty rk and fk, which the callers treat as having no keys.
        /// </summary>
        private cVerData.SK[] ReadK()
        {
            cVerData.SK[] sk = new cVerData.SK[1];

            switch (this.DataSaveMode)
            {
                case cVerData.SaveMode.BinaryFile:
                    {
                        string fName = System.Windows.Forms.Application.ExecutablePath.ToLower().Replace(".exe", ".dat");
                        if (File.Exists(fName) == true)
                        {
                            try
                            {
                                sk = KReadBin(fName);
                                return sk;
                            }
                            catch
                            {
                                sk = this.KMakeNew();
                                return sk;
                            }
                        }
                        else
                        {
                            try
                            {
                                sk = this.KMakeNew();
                                return sk;
                            }
                            catch
                            {
                                sk = this.KMakeNew();
                                return sk;
                            }
                        }
                    }
                case cVerData.SaveMode.Program:
                    {
                        sk = this.KMakeNew();
                        return sk;
                    }
                case cVerData.SaveMode.Registry:
                    {
                        sk = this.KMakeNew();
                        return sk;
                    }
                default:
                    {
                        sk = this.KMakeNew();
                        return sk;
                    }
            }
        }

        private cVerData.SK[] KReadBin(string fName)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new SKBinder();
            FileStream fs = new
               FileStream(fName,
                          FileMode.Open,
                          FileAccess.Read,
                          FileShare.Read);
            SK[] sk = (bf.Deserialize(fs) as SK[]);
            fs.Close();
            return sk;
        }

        /// <summary>
        /// Takes a snapshot of the current process and machine (command line, directories, machine
        /// name, OS, tick count, processor id, current time) with empty keys. Each call also gets a
        /// new Guid and a new dt.
        /// </summary>
        private cVerData.SK[] KMakeNew()
        {
            cVerData.SK[] sk = new cVerData.SK[1];

            sk[0].kp1 = this.keyentrypointer;
            sk[0].lz = this.keybuffer;

            sk[0].kennung = "REBEL_CP_2000_BRIREVO";
            sk[0].cml = System.Environment.CommandLine;
            sk[0].cd = System.Environment.CurrentDirectory;

            sk[0].mn = System.Environment.MachineName;
            sk[0].pk1 = this.publickey1;
            sk[0].rk = string.Empty;
            sk[0].nl = System.Environment.NewLine;
            sk[0].lz2 = this.keybuffer;
            sk[0].os = System.Environment.OSVersion;
            sk[0].sd = System.Environment.SystemDirectory;
            sk[0].ti = System.Environment.TickCount;
            sk[0].gd = Guid.NewGuid();
            sk[0].fk = string.Empty;
            sk[0].pw = this.password;
            sk[0].vers = System.Environment.Version;
            sk[0].stor = System.Environment.WorkingSet;
            sk[0].pc = System.Environment.ProcessorCount;
            sk[0].udm = System.Environment.UserDomainName;
            sk[0].lz3 = this.keybuffer;
            sk[0].pn = RunQuery();
            sk[0].ec = System.Environment.ExitCode;
            sk[0].dt = System.DateTime.Now;
            sk[0].kp2 = this.keyendpointer;

            return sk;
        }

        /// <summary>
        /// Turns the first processor's ProcessorId into a 20-digit decimal string. The first 16 hex
        /// characters are split into four groups of four, and each group is written as a 5-digit
        /// zero-padded decimal. Example: "00FF1234ABCD0010" gives 00255, 04660, 43981, 00016, so
        /// "00255046604398100016"; the largest group, FFFF, is 65535 and still fits in five digits.
        /// </summary>
        static string RunQuery()
        {
            try
            {
                string ret = string.Empty;
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Only the first processor's id is kept; later instances are ignored.
                    if (ret == string.Empty)
                    {
                        ret = mo.Properties["ProcessorId"].Value.ToString();
                    }
                }

                int qw = Convert.ToInt32(ret.Substring(0, 4), 16);
                int we = Convert.ToInt32(ret.Substring(4, 4), 16);
                int er = Convert.ToInt32(ret.Substring(8, 4), 16);
                int ty = Convert.ToInt32(ret.Substring(12, 4), 16);

                string str = qw.ToString("D5") + we.ToString("D5") + er.ToString("D5") + ty.ToString("D5");

                return str;
            }
            catch (Exception efg)
            {
                MessageBox.Show(ValbeRa.Properties.Resources.frmKeyInputMsgErrCode3 + " " + efg);
                return "";
            }

        }

        /// <summary>
        /// Writes sk1 to the .dat file in BinaryFile mode only. With reset, an existing file is
        /// deleted first; without it, an existing file is left untouched and an error message is
        /// shown. Other modes write nothing.
        /// </summary>
        private void SaveK(bool reset)
        {
            switch (this.DataSaveMode)
            {
                case cVerData.SaveMode.BinaryFile:
                    {
                        string fName = System.Windows.Forms.Application.ExecutablePath.ToLower().Replace(".exe", ".dat");
                        if (reset == true && File.Exists(fName) == true)
                            File.Delete(fName);

                        if (File.Exists(fName) == false)
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            FileStream fs = new
                                FileStream(fName,
                                            FileMode.OpenOrCreate,
                                            FileAccess.ReadWrite,
                                            FileShare.Write);
                            bf.Serialize(fs, sk1);
                            fs.Close();
                        }
                        else
                        {
                            MessageBox.Show(ValbeRa.Properties.Resources.frmKeyInputMsgErrCode6, "Save Key", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Behaves like SaveK but writes sk2.
        /// </summary>
        private void SaveK2(bool reset)
        {
            switch (this.DataSaveMode)
            {
                case cVerData.SaveMode.BinaryFile:
                    {
                        string fName = System.Windows.Forms.Application.ExecutablePath.ToLower().Replace(".exe", ".dat");
                        if (reset == true && File.Exists(fName) == true)
                            File.Delete(fName);

                        if(File.Exists(fName) == false)
                        {
                            BinaryFormatter bf = new BinaryFormatter();
                            FileStream fs = new
                                FileStream(fName,
                                            FileMode.OpenOrCreate,
                                            FileAccess.ReadWrite,
                                            FileShare.Write);
                            bf.Serialize(fs, sk2);
                            fs.Close();
                        }
                        else
                        {
                            MessageBox.Show(ValbeRa.Properties.Resources.frmKeyInputMsgErrCode6, "Save Key", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Decodes the activation code, reloads the stored record and sets ProgramMode.
        /// maxdifferences is how many of the two checks (machine name, processor string) must
        /// differ before reactivation is forced: with 2 both must differ, with 1 either is enough,
        /// and with 0 it is always forced.
        /// </summary>
        public void KeyCheck(string data, int maxdifferences)
        {
            // MakeAC turns the 15-digit decimal code into 10 hex characters. A shorter code yields
            // "" and the message below, but the check still continues.
            data = MakeAC(data);

            if (data.Trim() == "" || CheckDataCode(data) == false)
            {
                MessageBox.Show(ValbeRa.Properties.Resources.frmKeyInputMsgErrCode5);
            }

            sk1 = null;
            sk2 = null;
            // sk1 now holds the stored record and sk2 the current machine, the reverse of their
            // roles in GetSysK.
            sk1 = ReadK();
            sk2 = KMakeNew();

            int anmerkung = 0;

            if (sk1[0].mn != sk2[0].mn)
                anmerkung = anmerkung + 1;
            if (sk1[0].pn != sk2[0].pn)
                anmerkung = anmerkung + 1;

            // Switches the alphabet used by PartInfo and GeneratePart to numalpha before any key
            // below is decoded.
            possiblechars = numalpha;

            if (anmerkung >= maxdifferences)
            {
                //do new activate
                MessageBox.Show(ValbeRa.Properties.Resources.frmKeyInputMsgErrCode4, "Product activation required!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // Reactivate(true) saves new keys with a fresh dt, but sk1 still holds the old
                // record for the checks below.
                Reactivate(true);
            }
            //license informations
            String strFree = string.Empty;
            String pnstr = string.Empty;

            string querystr = RunQuery();

            int number;
            string verystrone, verystrtwo, verystrthree, verystrfour;

            // Rebuilds the 16-hex processor string from RunQuery's 20 digits by reversing its
            // conversion, turning each 5-digit group back into 4 uppercase hex digits, e.g.
            // "00255" to "00FF". GenFreeP then maps the result through GeneratePart.
            number = Convert.ToInt32(querystr.Substring(0, 5));
            verystrone = number.ToString("X4");
            number = Convert.ToInt32(querystr.Substring(5, 5));
            verystrtwo = number.ToString("X4");
            number = Convert.ToInt32(querystr.Substring(10, 5));
            verystrthree = number.ToString("X4");
            number = Convert.ToInt32(querystr.Substring(15, 5));
            verystrfour = number.ToString("X4");

            string verystr = verystrone + verystrtwo + verystrthree + verystrfour;
            verystr = GenFreeP(verystr);

            // A 47-character fk (six groups joined by '-') is split into a 29-character value
            // compared with GenFree(rk) and a 16-character value compared with verystr. The slices
            // skip positions 7, 15, 23, 31 and 39 and the final character. With any other length,
            // both values stay empty.
            if (sk1[0].fk.Length == 47)
            {
                strFree = sk1[0].fk.Substring(0, 5) + "-" +
                    sk1[0].fk.Substring(5, 2) +
                    sk1[0].fk.Substring(8, 3) + "-" +
                    sk1[0].fk.Substring(11, 2) +
                    sk1[0].fk.Substring(13, 2) +
                    sk1[0].fk.Substring(16, 1) + "-" +
                    sk1[0].fk.Substring(17, 5) + "-" +
                    sk1[0].fk.Substring(22, 1) +
                    sk1[0].fk.Substring(24, 4);

                pnstr = sk1[0].fk.Substring(28, 3) +
                    sk1[0].fk.Substring(32, 7) +
                    sk1[0].fk.Substring(40, 6);
            }

            
            // Reduced needs the registration key to decode to the activation code. Full also needs
            // both parts of fk to match the values derived from rk and from this machine's
            // processor.
            if(CorrectProgram(sk1[0].rk, data))
            {
                this.ProgramMode = ProgRuntimeMode.Reduced;

                //berechtigungen?
                if (strFree == GenFree(sk1[0].rk) && verystr == pnstr)
                {
                    this.ProgramMode = ProgRuntimeMode.Full;
                }
            }
            else
            {
                this.ProgramMode = ProgRuntimeMode.Demo;
            }
            

            // A result below Full on a run that did not create the file prompts for keys once
            // more, keeps the stored dt, and repeats the same evaluation on the newly saved
            // record. If the new fk is not 47 characters, strFree and pnstr keep their values from
            // the first pass.
            if (ProgramMode != ProgRuntimeMode.Full && bFirstAct == false)
            {
                Reactivate(false);

                sk1 = null;
                sk1 = ReadK();

                if (sk1[0].fk.Length == 47)
                {
                    strFree = sk1[0].fk.Substring(0, 5) + "-" +
                        sk1[0].fk.Substring(5, 2) +
                        sk1[0].fk.Substring(8, 3) + "-" +
                        sk1[0].fk.Substring(11, 2) +
                        sk1[0].fk.Substring(13, 2) +
                        sk1[0].fk.Substring(16, 1) + "-" +
                        sk1[0].fk.Substring(17, 5) + "-" +
                        sk1[0].fk.Substring(22, 1) +
                        sk1[0].fk.Substring(24, 4);

                    pnstr = sk1[0].fk.Substring(28, 3) +
                        sk1[0].fk.Substring(32, 7) +
                        sk1[0].fk.Substring(40, 6);
                }


                if (CorrectProgram(sk1[0].rk, data) == true)
                {
                    this.ProgramMode = ProgRuntimeMode.Reduced;
                    //berechtigungen?
                    if (strFree == GenFree(sk1[0].rk) && pnstr == verystr)
                    {
                        this.ProgramMode = ProgRuntimeMode.Full;

                        return;
                    }
                }
                else
                {
                    this.ProgramMode = ProgRuntimeMode.Demo;
                }
            }
        }

        /// <summary>
        /// Accepts only strings whose first ten characters form five hex byte pairs, none of them
        /// zero. For example, "0A1B2C3D4E" passes, while "00..." fails on the first pair and
        /// non-hex or shorter text fails in the try.
        /// </summary>
        private bool CheckDataCode(string Data)
        {
            int serialnrbyte1, serialnrbyte2, serialnrbyte3;
            int serialnrbyte4, serialnrbyte5;

            try
            {
                serialnrbyte1 = Convert.ToInt32(Data.Substring(0, 2), 16);
                serialnrbyte2 = Convert.ToInt32(Data.Substring(2, 2), 16);
                serialnrbyte3 = Convert.ToInt32(Data.Substring(4, 2), 16);
                serialnrbyte4 = Convert.ToInt32(Data.Substring(6, 2), 16);
                serialnrbyte5 = Convert.ToInt32(Data.Substring(8, 2), 16);
            }
            catch
            {
                return false;
            }

            if (serialnrbyte1 == 0 ||
                serialnrbyte2 == 0 ||
                serialnrbyte3 == 0 ||
                serialnrbyte4 == 0 ||
                serialnrbyte5 == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Turns 15 decimal digits into five 3-digit numbers, each written as two uppercase hex
        /// digits, e.g. "010026255001016" gives 0A, 1A, FF, 01, 10, so "0A1AFF0110". Values above
        /// 255 yield three hex digits, non-digits make Int32.Parse throw, and characters after the
        /// fifteenth are ignored.
        /// </summary>
        private string MakeAC(string str)
        {
            if (str != "" && str.Length >= 15)
            {
                string serialnrbyte1, serialnrbyte2, serialnrbyte3;
                string serialnrbyte4, serialnrbyte5;
                int number;

                number = Int32.Parse(str.Substring(0, 3));
                serialnrbyte1 = number.ToString("X2");
                number = Int32.Parse(str.Substring(3, 3));
                serialnrbyte2 = number.ToString("X2");
                number = Int32.Parse(str.Substring(6, 3));
                serialnrbyte3 = number.ToString("X2");
                number = Int32.Parse(str.Substring(9, 3));
                serialnrbyte4 = number.ToString("X2");
                number = Int32.Parse(str.Substring(12, 3));
                serialnrbyte5 = number.ToString("X2");

                str = serialnrbyte1 + serialnrbyte2 + serialnrbyte3 + serialnrbyte4 + serialnrbyte5;

                return str;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Shows the key dialog, stores the entered keys in a fresh snapshot sk2 and replaces the
        /// file through SaveK2(true). With newreact false, the creation time is copied from sk1, so
        /// the period that IsReact counts is not restarted.
        /// </summary>
        public void Reactivate(bool newreact)
        {
            sk2 = null;
            sk2 = KMakeNew();

            FrmKeyInput e = new FrmKeyInput();

            e.ShowDialog();

            sk2[0].rk = e.textBox1.Text.ToUpper() + "-" +
                e.textBox2.Text.ToUpper() + "-" +
                e.textBox3.Text.ToUpper() + "-" +
                e.textBox4.Text.ToUpper() + "-" +
                e.textBox5.Text.ToUpper();
            sk2[0].fk = e.textBox10.Text.ToUpper() + "-" +
                e.textBox9.Text.ToUpper() + "-" +
                e.textBox8.Text.ToUpper() + "-" +
                e.textBox7.Text.ToUpper() + "-" +
                e.textBox6.Text.ToUpper() + "-" +
                e.textBox12.Text.ToUpper();

            if (newreact == false)
            {
                sk2[0].dt = sk1[0].dt;
            }

            SaveK2(true);
        }

        /// <summary>
        /// Requires a 29-character key whose five 5-character groups start at offsets 0, 6, 12, 18
        /// and 24, plus a 10-character code. Each group's PartInfo sum is written as two uppercase
        /// hex digits, and the joined result must equal data exactly, which matches MakeAC's
        /// uppercase output.
        /// </summary>
        private bool CorrectProgram(string RegCode, string data)
        {
            if (RegCode.Length == 29 && data.Length == 10)
            {
                int gec, siteid, stainid, thact, prod;
                gec = PartInfo(RegCode.Substring(0, 5));
                siteid = PartInfo(RegCode.Substring(6, 5));
                stainid = PartInfo(RegCode.Substring(12, 5));
                thact = PartInfo(RegCode.Substring(18, 5));
                prod = PartInfo(RegCode.Substring(24, 5));
                String cpstr = "";
                cpstr = gec.ToString("X2") + siteid.ToString("X2") + stainid.ToString("X2") + thact.ToString("X2") + prod.ToString("X2");
                if (cpstr == data)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Sums the 1-based positions of the characters in possiblechars; a character that is not
        /// found adds 0. A group whose characters sit at indexes 0 to 4 gives 1+2+3+4+5 = 15, and
        /// five characters at most reach 5 × 35 = 175, so the sum always fits in two hex digits.
        /// </summary>
        private int PartInfo(String part)
        {
            int pos = 0;
            int val = 0;
            String chr = String.Empty;

            pos = 0;
            while (pos < part.Length)
            {
                chr = part.Substring(pos, 1);
                val = val + possiblechars.IndexOf(chr) + 1;
                pos += 1;
            }
            return val;
        }
        /// <summary>
        /// Applies GeneratePart to the five groups of a 29-character key and rejoins them with '-',
        /// giving the same 29-character shape as strFree in KeyCheck.
        /// </summary>
        private String GenFree(String RegCode)
        {
            String part1, part2, part3, part4, part5;
            part1 = RegCode.Substring(0, 5);
            part2 = RegCode.Substring(6, 5);
            part3 = RegCode.Substring(12, 5);
            part4 = RegCode.Substring(18, 5);
            part5 = RegCode.Substring(24, 5);
            String final = GeneratePart(part1) + "-" + GeneratePart(part2) + "-" + GeneratePart(part3) + "-" + GeneratePart(part4) + "-" + GeneratePart(part5);
            return final;
        }
        /// <summary>
        /// Works like GenFree on a 16-character string split into four groups of four, joined
        /// without separators.
        /// </summary>
        private String GenFreeP(String RegCode)
        {
            String part1, part2, part3, part4;
            part1 = RegCode.Substring(0, 4);
            part2 = RegCode.Substring(4, 4);
            part3 = RegCode.Substring(8, 4);
            part4 = RegCode.Substring(12, 4);
            String final = GeneratePart(part1) + GeneratePart(part2) + GeneratePart(part3) + GeneratePart(part4);
            return final;
        }
        /// <summary>
        /// Shifts the 1st, 3rd and 5th characters one place forward in possiblechars, with the last
        /// character wrapping to the first, and leaves the 2nd and 4th unchanged. A character not
        /// in the alphabet becomes '0' at an unshifted position, but becomes the first alphabet
        /// character at a shifted one, since -1 + 1 = 0.
        /// </summary>
        private String GeneratePart(String str)
        {
            int pos = 0;
            int val = 0;
            int cnt = 0;
            string res = String.Empty;
            pos = 0;
            while (pos < str.Length)
            {
                if (cnt == 0) cnt = 1;
                else cnt = 0;
                val = possiblechars.IndexOf((str.Substring(pos, 1))) + cnt;
                if (val >= possiblechars.Length) val = 0;
                if (val >= 0)
                    res = res + possiblechars.Substring(val, 1);
                else res = res + "0";
                pos = pos + 1;
            }
            return res;
        }

        /// <summary>
        /// Counts whole days since the stored dt. It returns true while fewer than zeit days have
        /// passed, and false once zeit is reached or when the clock is earlier than dt. Example:
        /// with zeit 30 and 12 days elapsed it returns true and reports 18 days left. A missing
        /// file gives a fresh record with dt set to now, so zero days have elapsed.
        /// </summary>
        public bool IsReact(int zeit, bool showmsgbx)
        {
            sk1 = null;
            sk1 = ReadK();

            TimeSpan diffdt = DateTime.Now - sk1[0].dt;

            if (diffdt.Days >= zeit || diffdt.Days < 0)
            {
                if (showmsgbx)
                    MessageBox.Show("The test period is ended.", "Demo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                string str = string.Format(ValbeRa.Properties.Resources.frmKeyInputMsgTestperiode, zeit - diffdt.Days);
                if (showmsgbx)
                    MessageBox.Show(str, "Demo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return true;
            }
        }

        /// <summary>
        /// Builds the free key for a registration key on this machine. The five groups must
        /// together be 25 uppercase letters or digits, and the processor string, rebuilt as in
        /// KeyCheck, must be 16 hex digits; otherwise an error text from the resources is returned
        /// instead of a key.
        /// </summary>
        public string GiveFreeBack(string snr1, string snr2, string snr3, string snr4, string snr5)
        {
            string retstr = string.Empty;
            string rkey = snr1.ToUpper() + snr2.ToUpper() + snr3.ToUpper() + snr4.ToUpper() + snr5.ToUpper();
            string pnstr = RunQuery();
            string r1, r2, r3, r4;
            int number;

            number = Convert.ToInt32(pnstr.Substring(0, 5));
            r1 = number.ToString("X4");
            number = Convert.ToInt32(pnstr.Substring(5, 5));
            r2 = number.ToString("X4");
            number = Convert.ToInt32(pnstr.Substring(10, 5));
            r3 = number.ToString("X4");
            number = Convert.ToInt32(pnstr.Substring(15, 5));
            r4 = number.ToString("X4");
            pnstr = r1 + r2 + r3 + r4;

            Regex reg, reg2;
            reg = new Regex(@"^[A-Z0-9]{25}$");
            reg2 = new Regex(@"^[A-F0-9]{16}$");
            if (!reg.IsMatch(rkey))
            {
                return Properties.Resources.frmKeyInputMsgErrCode1;
            }
            if (!reg2.IsMatch(pnstr))
            {
                return Properties.Resources.frmKeyInputMsgErrCode2;
            }

            // BackStringForReg must run under numalpha, the same alphabet KeyCheck decodes with.
            possiblechars = numalpha;
            retstr = BackStringForReg(rkey, pnstr);

            return retstr;
        }
        /// <summary>
        /// Interleaves the 25 key characters with the 16 processor characters: each 5-character key
        /// group is followed by 2 processor characters, then come the last 6 processor characters
        /// and a trailing '0'. That makes 42 characters, which Codieren then shifts.
        /// </summary>
        private string BackStringForReg(string rke, string pnm)
        {
            string retstr = string.Empty;
            retstr = rke.Substring(0, 5) + pnm.Substring(0, 2) + rke.Substring(5, 5) + pnm.Substring(2, 2) +
                rke.Substring(10, 5) + pnm.Substring(4, 2) + rke.Substring(15, 5) + pnm.Substring(6, 2) +
                rke.Substring(20, 5) + pnm.Substring(8, 2) + pnm.Substring(10, 6) + "0";
            retstr = Codieren(retstr);
            return retstr;
        }

        /// <summary>
        /// Removes '-' and shifts each of the first 42 characters one place forward in
        /// possiblechars, with the 35th character wrapping to the first; characters not in the
        /// alphabet become '0'. The input must still hold at least 42 characters after the dashes
        /// are removed.
        /// </summary>
        string Codieren(String str)
        {
            String chrstr = str.Replace("-", "");
            String nwrts = string.Empty;
            for (int i = 0; i < 42; i++)
            {
                String r = chrstr.Substring(i, 1);
                int fp = possiblechars.IndexOf(r);
                if (fp < 0) nwrts = nwrts + "0";
                else
                {
                    fp++;
                    if (fp >= 35) fp = 0;
                    nwrts = nwrts + possiblechars.Substring(fp, 1);
                }
            }
            return nwrts;
        }
        
        string CodierenP(String str)
        {
            String chrstr = str.Replace("-", "");
            String nwrts = string.Empty;
            for (int i = 0; i < 16; i++)
            {
                String r = chrstr.Substring(i, 1);
                int fp = possiblechars.IndexOf(r);
                if (fp < 0) nwrts = nwrts + "0";
                else
                {
                    fp++;
                    if (fp >= 35) fp = 0;
                    nwrts = nwrts + possiblechars.Substring(fp, 1);
                }
            }
            return nwrts;
        }


    }
}
