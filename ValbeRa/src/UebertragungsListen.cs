namespace ValbeRa
{
    /// <summary>
    /// One file to transfer: its path relative to the program folder and its target name ("" keeps the path).
    /// </summary>
    public class UebertragungsListen
    {
        public string filename;
        public string projectname;

        public UebertragungsListen(string filename, string projectname)
        {
            this.filename = filename;
            this.projectname = projectname;
        }
    }
}
