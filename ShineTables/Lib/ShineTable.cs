using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;

namespace Shine_Tables.Lib
{
    class ShineTable
    {
        //Public

        //File Path of the Shine table
        public String FilePath = String.Empty;

        //Tables contained in the file
        public List<Table> Tables = new List<Table>();

        //Private

        //If the file contains an error and reading should not continue
        bool Stop = false;

        //If the end of the file has been reached
        private bool EOf = false;

        //File headers / comments
        private List<String> FileHeaders = new List<String>();

        //Writer / Reader
        StreamWriter Writer = null;
        StreamReader Reader = null;

        //Current table being read
        int CurrentTable = -1;

        //Moves to the next table, staying within the table list
        private void NextTable()
        {
            CurrentTable++;
            // This keeps the index inside the list. With an empty list it drops back to -1.
            if (CurrentTable >= Tables.Count)
            {
                CurrentTable = Tables.Count - 1;
            }
        }

        //If the file is NPC.txt
        bool IsNPCFile = false;

        public void Open(String Path)
        {
            //Setup initial values
            FilePath = Path;
            // The match is case-sensitive and checks only the end of the path, so a file named
            // "npc.txt" is read as an ordinary table file.
            if (FilePath.EndsWith("NPC.txt"))
            {
                IsNPCFile = true;
            }
            // For NPC files CurrentTable stays at -1 here. Each "#table" line then moves it
            // forward: the first one selects ShineNPC (0) and the second selects LinkTable (1).
            Reader = new StreamReader(FilePath);
            
            if (!IsNPCFile)
            {
                CurrentTable = 0;
                ReadFile();
            }
            else
            {
                //Generate NPC Table on the fly
                Table T = new Table();
                T.Name = "ShineNPC";
                T.NameLine = "ShineNPC";
                // In NPC files the type and name lines come from here, not from the file, because
                // the "#columntype" and "#columnname" lines are skipped when reading this layout.
                T.TypeLine = "\tSTRING[33]\tSTRING[20]\tDWRD\tDWRD\tWORD\tBYTE\tINDEX\tINDEX";
                T.ColumnNameLine = "\tMobName\tMap\tCoord-X\tCoord-Y\tDirect\tNPCMenu\tRole\tRoleArg0";
                T.Content = new DataTable();
                // The number of columns caps how many fields of each "#RecordIn" line are kept.
                foreach (String C in new List<String> { "Empty", "NPCName", "MapIndex", "Coord-X", "Coord-Y", "Direct", "Unknown", "Type", "Interface" })
                {
                    T.Content.Columns.Add(C);
                }
                Table L = new Table();
                L.Name = "LinkTable";
                L.NameLine = "LinkTable";
                L.TypeLine = "\tIndex\tString[33]\tString[33]\tDWRD\tDWRD\tWORD\tWORD\tWORD\tBYTE";
                L.ColumnNameLine = "\targument\tMapServer\tMapClient\tCoord-X\tCoord-Y\tDirect\tLevelFrom\tLevelTo\tParty";
                L.Content = new DataTable();
                foreach (String C in new List<String> { "Empty", "GType/GName", "MName/MName", "Coord-X/MName", "Coord-Y/Coord-X", "GDirect/Coord-Y", "Unknown/GDirect", "GType/LevelFrom", "GName/LevelTo", "Unknown" })
                {
                    L.Content.Columns.Add(C);
                }
                // Both tables exist before reading starts, so Tables.Count is never below 1 and no
                // file header lines are collected for NPC files. This is why Save writes the NPC
                // headers itself.
                Tables.Add(T);
                Tables.Add(L);
                ReadFile();
            }
            // Reading leaves CurrentTable on the last table, so it is reset to the first one for
            // callers.
            CurrentTable = 0;
        }

        //Reads the file line by line until the end
        private void ReadFile()
        {
            //Begin Reading ;)
            try
            {
                while (IsReading())
                {
                    //Read first line
                    String Line = Reader.ReadLine();

                    //Split by comment character if possible
                    if (Line.Contains(";"))
                    {
                        // Everything after the first ';' is dropped, including a ';' inside a value. A
                        // line that holds only a comment is skipped.
                        Line = Line.Split(';')[0];
                        if (Line.Length == 0)
                            continue;
                    }

                    //Remove all running Tabs
                    Line = Regex.Replace(Line, "\t+", "\t");

                    //Get Array from Line
                    Line = Line.TrimEnd('\t');
                    // Tabs are trimmed from the end only, so a leading tab gives an empty first field.
                    String[] Array = Line.Split('\t');
                    int Index = 0;
                    // The command is the last field that starts with '#'. A later value beginning with
                    // '#' would be taken as the command.
                    for (int i = 0; i < Array.Length; i++)
                        if (Array[i].StartsWith("#"))
                            Index = i;

                    //Switch on command
                    switch (Array[Index].ToLower())
                    {
                        case "#end" :
                            EOf = true;
                            continue;
                        case "#columntype" :
                            if (!IsNPCFile)
                                ProcessColumnType(Line);
                            continue;
                        case "#columnname" :
                            if (!IsNPCFile)
                                ProcessColumnName(Line);
                            continue;
                        case "#table" :
                            if (IsNPCFile) //Ignore tables in NPC files due to the limitations the Table system has
                            {
                                // Each table marker in an NPC file advances to the next prebuilt
                                // table. A third marker would select an index with no table.
                                CurrentTable++;
                                continue;
                            }
                            ProcessTable(Line, Array, Index);
                            continue;
                        case "#recordin":
                            // Records go into whichever table is current, so a record needs a table
                            // marker before it.
                            ProcessRecord(Array, Index);
                            continue;
                        case "#record":
                            ProcessRecord(Array, Index);
                            continue;
                        default:
                            ProcessDefault(Line, Array, Index);
                            continue;
                    }
                }
            }
            finally
            {
                //Close the reader, also when a line cannot be read
                Reader.Close();
            }
        }

        //Save the shine table at the specified pathway
        public void Save(String Path)
        {
            //Back up current version
            if (File.Exists(String.Format("{0}.bak", FilePath)))
                File.Delete(String.Format("{0}.bak", FilePath));
            // The backup is made before the delete, so the previous content survives in
            // FilePath.bak. File.Copy throws if FilePath no longer exists.
            File.Copy(FilePath, String.Format("{0}.bak", FilePath));

            //Delete the version at the target path
            File.Delete(Path);
            //Create new version & Prefill headers
            File.Create(Path).Close();
            Writer = new StreamWriter(Path);
            
            //Prefill NPC specific headers
            if (IsNPCFile)
            {
                // These fixed headers stand in for the NPC header lines, which are never collected
                // while reading.
                Writer.WriteLine("#ignore\t\\o042");
                Writer.WriteLine("#exchange\t#\t\\x20");
                Writer.WriteLine(String.Format("#delimiter\t\\x20"));
            }

            //Write stored Header Contents
            foreach (String H in FileHeaders)
                Writer.WriteLine(H);

            //Disable writer buffer
            Writer.Flush();
            Writer.AutoFlush = true;

            //Parse & Write Tables
            foreach (Table T in Tables)
            {
                //Write Space
                Writer.WriteLine();

                //Write Headers
                Writer.WriteLine(String.Format("#Table\t{0}", T.NameLine));
                Writer.WriteLine(String.Format("#ColumnType\t{0}", T.TypeLine));
                Writer.WriteLine(String.Format("#ColumnName\t{0}", T.ColumnNameLine));

                //Parse
                foreach (DataRow R in T.Content.Rows)
                {
                    //Write command
                    if (!IsNPCFile)
                        Writer.Write("#Record");
                    else
                        Writer.Write("#RecordIn");

                    //Write Items
                    foreach (Object O in R.ItemArray)
                        if (O != DBNull.Value)
                            Writer.Write("\t" + (String)O);
                        else
                            Writer.Write("\t");

                    //New Line
                    Writer.WriteLine();
                }

                //Flush
                Writer.Flush();
            }

            //Write Flow End
            Writer.WriteLine();
            // The reader stops at this marker, so anything written after it would be ignored on
            // the next load.
            Writer.WriteLine("#END");

            //Close
            Writer.Close();
        }

        //Processes the ColumnType
        private void ProcessColumnType(String Line)
        {
            // This strips the 11-character "#ColumnType" and one separator. It assumes the
            // directive starts the line. Any further leading tabs are trimmed below.
            Line = Line.Remove(0, 12);
            Tables[CurrentTable].TypeLine = Line;
            while (Tables[CurrentTable].TypeLine.StartsWith("\t"))
                Tables[CurrentTable].TypeLine = Tables[CurrentTable].TypeLine.Remove(0, 1);   
        }

        //Processes the ColumnName
        private void ProcessColumnName(String Line)
        {
            String[] Array = Line.Split("\t\n".ToCharArray());
            for (int i = 0; i < Array.Length; i++)
            {
                String L = Array[i];
                if (!L.StartsWith("#"))
                {
                    // Duplicate and empty names are skipped, so the column count can be lower than
                    // the number of names in the line.
                    if (!(Tables[CurrentTable].Content.Columns.Contains(L))) //If doesn't yet contain a column with that name, add it
                    {
                        if (L != String.Empty)
                            Tables[CurrentTable].Content.Columns.Add(L);
                    }
                }
            }
            // The same 12-character strip as in ProcessColumnType, here for "#ColumnName" and its
            // separator.
            Line = Line.Remove(0, 12);
            Tables[CurrentTable].ColumnNameLine = Line;
            while (Tables[CurrentTable].ColumnNameLine.StartsWith("\t"))
                Tables[CurrentTable].ColumnNameLine = Tables[CurrentTable].ColumnNameLine.Remove(0, 1); 
        }

        //Processes new tables
        private void ProcessTable(String Line, String[] Array, int Index)
        {
            Table T = new Table();
            T.Name = Array[Index + 1];
            T.Content = new DataTable();
            Tables.Add(T);
            NextTable();
            // This strips "#Table" (6 characters) and one separator.
            Line = Line.Remove(0, 7);
            Tables[CurrentTable].NameLine = Line;
            while (Tables[CurrentTable].NameLine.StartsWith("\n"))
                Tables[CurrentTable].NameLine = Tables[CurrentTable].NameLine.Remove(0, 1);   
        }

        //Processes new records
        private void ProcessRecord(String[] Array, int Index)
        {
            DataRow R = Tables[CurrentTable].Content.NewRow();
            int i = 0;
            for (int j = Index + 1; j < Array.Length; j++)
            {
                // Fields beyond the column count are dropped. Missing fields stay DBNull and are
                // saved as empty fields.
                if (i < Tables[CurrentTable].Content.Columns.Count)
                {
                    R[i] = Array[j];
                    i++;
                }
            }
            Tables[CurrentTable].Content.Rows.Add(R);
        }

        //Processes any other commmands
        private void ProcessDefault(String Line, String[] Array, int Index)
        {
            // Only lines seen before the first table are kept as file headers. Unrecognised lines
            // after that are discarded.
            if (Tables.Count < 1)
            {
                if (Line == String.Empty)
                    return;
                FileHeaders.Add(Line);
            }
        }

        //Returns if the file is ready to be read further
        private bool IsReading()
        {
            if (EOf || Stop)
                return false;
            return !Reader.EndOfStream;
        }
    }

    //Table Class
    class Table
    {
        public String ColumnNameLine, Name, NameLine, TypeLine;
        public DataTable Content;

        /// <summary>
        /// Starting from empty strings means Save never writes "null" for a header line that was
        /// never read.
        /// </summary>
        public Table()
        {
            this.ColumnNameLine = String.Empty;
            this.Name = String.Empty;
            this.NameLine = String.Empty;
            this.TypeLine = String.Empty;
            this.Content = new DataTable();
        }
    }
}
