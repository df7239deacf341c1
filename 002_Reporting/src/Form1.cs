/*
 * Builds a certificate report from one test record in a Jet (.mdb) database and lets the user
 * preview, print, save or redesign it with the List & Label component. setParameters supplies the
 * database, the layout folders, the test id and the certificate type. On Load the form reads the
 * rows into a DataSet, empties the preview folder and runs a print sequence chosen by type. Each
 * sequence prints every part once and reads page counts from the resulting preview files. It then
 * prints the parts again so the page-start handler can pass those counts to the layouts, and joins
 * the part files into one combined file. The Go button maps the chosen page entry to a part file
 * and sends it to the preview control, the printer, a save dialog or the designer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace Reporting
{
	/// <summary>
	/// Main window of the viewer; all working state lives in its fields and is rebuilt by
	/// MyFormLoad. With ClassInterfaceType.None, COM gets no automatically generated class
	/// interface for this form.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Form1 : System.Windows.Forms.Form
	{

		//Set paths in the program
		private const string mdePath = @"c:\Selmetra\Selmetra DMS 1.9 professional";

		//Get the name and language version of the certificate
		private string mdeDatabasePath = mdePath + @"\Data\fdmspro18.mdb";
		/// <summary>
		/// Folder of the .lst layout files. The trailing backslash is needed because file names
		/// such as DPN1_data_1.lst are appended directly. setParameters replaces it with its first
		/// field plus \LST\.
		/// </summary>
		private string mdeLSTPath  = mdePath + @"\LST\";
		/// <summary>
		/// Folder that receives the .ll preview files and also serves as the library's preview temp
		/// path. CleanDirectoryLL empties it, except null.bin, before each generation run.
		/// </summary>
		private string mdeLLPath  = mdePath + @"\LL\";
		/// <summary>
		/// Test id used to select the records. CreateDataSet parses it as a long, so a non-numeric
		/// value raises a FormatException there.
		/// </summary>
		private string mdePrüfungID = "10007";
		//Certificate names : changed on110916 to match Selmetra DMS 1.8
		private string mdeReportTyp = "DPN1"; 
		/// <summary>
		/// Read only by MyFormLoad to choose the language of the component and of the preview
		/// control.
		/// </summary>
		private string mdeUserLanguage ="English";
		/// <summary>
		/// Shown as the window caption when the form loads.
		/// </summary>
		private string mdeApplicationTitle = "Selmetra DMS - report viewer/designer";
		/// <summary>
		/// Offsets are kept as text and parsed with int.Parse on every new page in
		/// LL_AutoDefineNewPage. A non-integer value therefore fails during printing, not when it
		/// is set. The layouts receive them as the variables x and y.
		/// </summary>
		private string mdeOffsetX = "0";
		private string mdeOffsetY = "0";
		/// <summary>
		/// "Design" adds the Design entry to comboSendTo and turns on debug logging. "Demo" and
		/// "DemoDesign" make LL_DrawPage stamp a watermark. All comparisons are exact and
		/// case-sensitive.
		/// </summary>
		private string mdeMode = "Design";
		/// <summary>
		/// Passed unchanged to every page as LogoPathName; an empty value is handed over as is.
		/// </summary>
		private string mdeLogoPathName = "";

		//Create array to store reply's A6 and A7
		private  string[] CertNicA6;
		/// <summary>
		/// Both arrays come from splitting the A6 and A7 columns of the first CertNic row at tab
		/// characters. An array stays null when its column is DBNull. LL_AutoDefineNewPage reads a
		/// fixed number of entries from them for some report types.
		/// </summary>
		private  string[] CertNicA7;

		//Create array for stuff
		private  int[] pagesInPart = new int[9];
		/// <summary>
		/// pagesInPart holds the certificate total in slot 0 and the page count of part n in slot
		/// n, for n up to 8; pagesInCheck holds the counts of the _Ncheck prints. Both are filled
		/// between the two print passes and read by LL_AutoDefineNewPage, so the layouts see the
		/// current values only in the second pass.
		/// </summary>
		private  int[] pagesInCheck = new int[9];
        
		//Create datafile
		private System.Data.DataSet ds = new System.Data.DataSet(); 
        
		//Other variables
		private string mdeReportVorlage;
		/// <summary>
		/// Reset to 0 before each Print and increased once per page by LL_AutoDefineNewPage, so
		/// page numbers restart with every part.
		/// </summary>
		private int currentPage;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// One List &amp; Label instance shared by every print and design call. Its data binding
		/// and project file are changed before each Print, so these steps must stay in that order.
		/// </summary>
		private combit.ListLabel25.ListLabel LL;
		/// <summary>
		/// Shows or prints one .ll file at a time through its FileName property. It stays hidden
		/// until PreviewCertificate shows it.
		/// </summary>
		private combit.ListLabel25.ListLabelPreviewControl listLabelPreviewControl1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.CheckBox PrintOnPlainPaper;
		/// <summary>
		/// Index 0 is Preview, 1 Print, 2 Save As and 3 Design, which is added only in Design mode.
		/// AfterPartClick branches on these indexes, so the item order must not change.
		/// </summary>
		private System.Windows.Forms.ComboBox comboSendTo;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Its selected index is used directly as the part number: 0 picks the combined file and n
		/// picks part n. The generators fill it in part order to keep that mapping.
		/// </summary>
		private System.Windows.Forms.ComboBox comboSendPage;
        
		//For the Selmetra user interface
		bool isAfterDesignMode = false;



		


		//This subroutine receives the parameters passed by the calling application.
		public void setParameters(string sP)
		{
			//Split in separate paths and strings
			string[] strPar = sP.Split(';');


			// Expects at least ten semicolon-separated fields in this order: base folder, database
			// file, test id, report type, language, title, offset x, offset y, mode and logo path.
			// If there are fewer, an IndexOutOfRangeException is thrown after the earlier fields
			// have already been assigned. Values are split at ';', so none may contain one.
			// Form1_Load and MyFormLoad read these fields, so this must run before the form loads.
			mdeLSTPath = strPar[0] + @"\LST\";
			mdeLLPath = strPar[0] + @"\LL\";
			// Taken as a full file path; unlike the layout folders, it is not built from the base
			// folder.
			mdeDatabasePath = strPar[1];
			mdePrüfungID = strPar[2];
			mdeReportTyp = strPar[3];  
			mdeUserLanguage= strPar[4];
			mdeApplicationTitle = strPar[5];
			mdeOffsetX = strPar[6];
			mdeOffsetY = strPar[7];
			mdeMode = strPar[8];
			mdeLogoPathName = strPar[9];
		}

		//********************************SPECIFIC SUBROUTINES NÖDIG FÜR AUSWERTUNGSPROGRAMM********
		private bool dsContainsVerteiler()
		{
			// Returns true when the DataSet XML holds a <Verteiler> element, which GetXml writes
			// for every row of the Verteiler table, so an empty Verteiler table gives false. The
			// whole DataSet is serialized on every call.
			return (ds.GetXml().IndexOf("<Verteiler>") >=0);
		}


		/// <summary>
		/// Only builds the controls; no data is read before the Load event.
		/// </summary>
		public Form1()
		{
			// Required for Windows Form Designer support
            InitializeComponent();

		}

		/// <summary>
		/// Loads the records of one test into ds as five tables and links them with four relations.
		/// Reset first removes the tables and relations of an earlier run; without it, adding a
		/// relation with an existing name would throw. MyFormLoad calls this outside its try block,
		/// so parse, connection and query errors propagate to the event handler instead of showing
		/// the information box.
		/// </summary>
		private void CreateDataSet()
		{
			//Make an object from dataset
            ds.Reset();

			//Only a numeric test id is placed into the queries
			string pruefungID = long.Parse(mdePrüfungID).ToString();

			//Set conditions for accessing the correct data
			System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(
				@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdeDatabasePath);
			// Opened before the try, so the finally closes only a connection that actually opened.
			// All five adapters reuse this open connection.
			conn.Open();
			try
			{
				string tableName, selectString;
            
				//Get record from CertNic table and store them in the dataset
				tableName = "CertNic"; 
				// This query must return at least one row, because the A6 and A7 checks below read
				// Rows[0] and an empty result throws IndexOutOfRangeException.
				selectString = "SELECT * FROM [0100U_CertNic] WHERE PID = " + pruefungID;
				dataAdapterFill(ds, conn, selectString, tableName);

				//Place all comments prior to A6 in an array called Certnica6
				if (ds.Tables["CertNic"].Rows[0]["A6"] != System.DBNull.Value)
					CertNicA6 = ((string) ds.Tables["CertNic"].Rows[0]["A6"]).Split('\t');

				//Place all comments prior to A7 in an array called Certnica7
				if (ds.Tables["CertNic"].Rows[0]["A7"] != System.DBNull.Value)
					CertNicA7 = ((string) ds.Tables["CertNic"].Rows[0]["A7"]).Split('\t');

				//Fill data in CertNicExt table
				tableName = "CertNicExt";
				// Only CertNicExt carries the test date and protocol number, joined from the test
				// table on PID = PrüfungID. GetDataMemberTable binds to it only for
				// IETMIN_2018_all.
				selectString = "SELECT  " +
					"[0100U_CertNic_Extension].*, " +
					"[0100_Prüfung].Datum, " +
					"[0100_Prüfung].ProtokollNr,  " +
					"[0100_Prüfung].PrüfungID " +
					"FROM [0100U_CertNic_Extension] " +
					"INNER JOIN [0100_Prüfung] " +
					"ON [0100U_CertNic_Extension].PID = [0100_Prüfung].PrüfungID " +
					"WHERE PID = " + pruefungID;

				dataAdapterFill(ds, conn, selectString, tableName);

				//Fill data in Observation table
				tableName = "Observation";
				// Observations are ordered by the row column so they print in their stored order.
				selectString = @"SELECT * FROM [0100U_Observation] WHERE PID = " + pruefungID + " ORDER BY row";
				dataAdapterFill(ds, conn, selectString, tableName);

				//Fill data in Verteiler table
				tableName = "Verteiler";
				// Each distribution-board row is joined with its certificate's CodeTW, M1–M28,
				// L1–L10 and CertNumber values, so these fields are present in every board row the
				// layouts receive.
				selectString = @"SELECT [0100U_CertNic].CodeTW,M1,M2,M3,M4,M5,M6,M7,M8,M9,M10,M11,M12,M13,M14,M15,M16,M17,M18,M19,M20,M21,M22,M23,M24,M25,M26,M27,M28,L1,L2,L3,L4,L5,L6,L7,L8,L9,L10,[0100U_CertNic].CertNumber,[0100_Verteiler].* FROM [0100U_CertNic] INNER JOIN [0100_Verteiler] ON [0100U_CertNic].PID = [0100_Verteiler].PrüfungID WHERE ((([0100U_CertNic].PID)=" + pruefungID + "));";
				dataAdapterFill(ds, conn, selectString, tableName);
			
				//Fill data in Stromkreis  table
				tableName = "Stromkreis";
				// Circuits are joined with their measurements and limited to boards of this test.
				// Because of the inner join, a circuit with several measurement rows yields one
				// row per measurement, and a circuit without measurements yields none.
				selectString = @"SELECT [0100_Stromkreis].*, [0100_Messung].* FROM [0100_Verteiler] INNER JOIN ([0100_Stromkreis] INNER JOIN [0100_Messung] ON [0100_Stromkreis].StromkreisID = [0100_Messung].StromkreisID) ON [0100_Verteiler].VerteilerID = [0100_Stromkreis].VerteilerID WHERE ((([0100_Verteiler].PrüfungID)=" + pruefungID + "));";
				dataAdapterFill(ds, conn, selectString, tableName);
			
				//later to link the child DataTables:
				ds.Relations.Add (new DataRelation("CertNic2Verteiler", ds.Tables["CertNic"].Columns["PID"], ds.Tables["Verteiler"].Columns["PrüfungID"] )); 
				// With this DataRelation constructor, each relation also adds a unique constraint
				// on its parent column and a foreign key on its child column. Duplicate PIDs in
				// CertNic or CertNicExt, or duplicate VerteilerIDs, therefore make these calls
				// throw. Parent and child columns must also have matching types.
				ds.Relations.Add (new DataRelation("Verteiler2Stromkreis", ds.Tables["Verteiler"].Columns["VerteilerID"], ds.Tables["Stromkreis"].Columns["VerteilerID"] )); 
				ds.Relations.Add (new DataRelation("CertNic2Observation", ds.Tables["CertNic"].Columns["PID"], ds.Tables["Observation"].Columns["PID"] )); 
				ds.Relations.Add (new DataRelation("CertNicExt2Verteiler", ds.Tables["CertNicExt"].Columns["PID"], ds.Tables["Verteiler"].Columns["PrüfungID"] )); 
            
			}
			finally
			{
				// Closes the connection even when a query or a relation fails.
				conn.Close();
			}
        }

		/// <summary>
		/// Creates the table's columns and keys from the query schema before filling. The columns
		/// then exist with their source types even when no row comes back, and the relations can
		/// bind to them.
		/// </summary>
		private static void dataAdapterFill(System.Data.DataSet ds, System.Data.OleDb.OleDbConnection conn, string selectString, string tableName)
		{
			OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand(selectString, conn));
			adapter.FillSchema(ds, SchemaType.Mapped, tableName);
			adapter.Fill(ds, tableName);
		}//dataadapter
		/// <summary>
		/// Chooses the layout family: pp true gives basis+"_all" and false gives basis+"_data"; for
		/// example, DPN1 with the box unchecked becomes DPN1_data. PrintOnPlainPaper is hidden, so
		/// the result depends only on whether Form1_Load checked it.
		/// </summary>
		private string GetReportVorlagentext(string basis, bool pp) 
		{
			if (pp) 
			{
				return basis+"_all";
			}
			else
			{
				return basis+"_data";
			}
		}

		/// <summary>
		/// Runs at each new page and defines the page variables again. CurrentPage receives the
		/// value before the increment, so a part's pages see 0, 1, 2 and so on.
		/// </summary>
		private void LL_AutoDefineNewPage(object sender, combit.ListLabel25.AutoDefineNewPageEventArgs e)
		{
			LL.Variables.Add("CurrentPage", currentPage++);
			// int.Parse runs on every page, so a non-numeric offset throws in the middle of
			// printing.
			LL.Variables.Add("x",int.Parse(mdeOffsetX));
			LL.Variables.Add("y",int.Parse(mdeOffsetY));
			// Totals are passed as the arrays stand at that moment. During the first print pass
			// they hold whatever the previous pass left; only the second pass passes the counts
			// just taken.
			LL.Variables.Add("TotalPageCount",pagesInPart[0]);
			LL.Variables.Add("TotalPages1",pagesInPart[1]);
			LL.Variables.Add("TotalPages2",pagesInPart[2]);
			LL.Variables.Add("TotalPages3",pagesInPart[3]);
			LL.Variables.Add("TotalPages4",pagesInPart[4]);
			LL.Variables.Add("TotalPages5",pagesInPart[5]);
			LL.Variables.Add("TotalPages6",pagesInPart[6]);
			LL.Variables.Add("TotalPages7",pagesInPart[7]);
			LL.Variables.Add("TotalPages8",pagesInPart[8]);
			LL.Variables.Add("TotalPages4Check",pagesInCheck[4]);
			LL.Variables.Add("TotalPages5Check",pagesInCheck[5]);
			LL.Variables.Add("TotalPages6Check",pagesInCheck[6]);
			LL.Variables.Add("TotalPages7Check",pagesInCheck[7]);
			LL.Variables.Add("TotalPages8Check",pagesInCheck[8]);
			LL.Variables.Add("LogoPathName",mdeLogoPathName);
            
			// The A7 loops need at least as many tab-separated entries as they read: 136, 150 or
			// 152 here. Fewer entries throw IndexOutOfRangeException, and a DBNull column leaves
			// the array null. For example, A7 holding "a", a tab and "b" splits into 2 entries and
			// fails at index 2.
			if (mdeReportTyp == "IETPIR2012")
			{
				for(int i = 0; i < 136 ; i++)
				LL.Variables.Add("A7_" + i, CertNicA7[i] );	
			}

			if (mdeReportTyp == "IETPIR")
			{
				for(int i = 0; i < 150 ; i++)
					LL.Variables.Add("A7_" + i, CertNicA7[i] );	
			}

			if (mdeReportTyp == "IETPIR_2018")
			{
				for(int i = 0; i < 152 ; i++)
					LL.Variables.Add("A7_" + i, CertNicA7[i] );	
			}

			// This type reads 160 A6 entries and 78 A7 entries and numbers the variables from 1,
			// so A6_1 holds entry 0.
			if (mdeReportTyp == "NicPeriodic2012")
			{
				for(int i = 1; i <= 160 ; i++)
					LL.Variables.Add("A6_" + i, CertNicA6[i-1] );
            
				for(int i = 1; i <= 78 ; i++)
					LL.Variables.Add("A7_" + i, CertNicA7[i-1] );
			}

		}


		/// <summary>
		/// Clearing FileName detaches the shown .ll file from the control, the same way
		/// PrintCertificate and SaveCertificateAs finish.
		/// </summary>
		private void listLabelPreviewControl1_ButtonPress(object sender, combit.ListLabel25.ListLabelPreviewControl.ButtonPressEventArgs e)
		{
			// Check if the "Exit" button was pressed
			if(e.ButtonID == 114)
			{
				listLabelPreviewControl1.Hide();
				listLabelPreviewControl1.FileName = "";
			}
		}//Event

		/// <summary>
		/// Applies the caption and the mode, then generates all preview files through MyFormLoad.
		/// Both combo boxes are set to index 0 before the Design item is appended, so Preview stays
		/// the default command.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			this.Text=mdeApplicationTitle;
			comboSendPage.SelectedIndex = 0;
			comboSendTo.SelectedIndex = 0;

			//Change behavious of aplication in design mode
			if(mdeMode ==  "Design")
			{
				// Index 3 exists only here, so AfterPartClick can reach DesignCertificate only in
				// Design mode. Logging goes to the DebugLogFilePath set in InitializeComponent.
				comboSendTo.Items.Add("Design");
				LL.Debug = combit.ListLabel25.LlDebug.Enabled |
					combit.ListLabel25.LlDebug.LogToFile;
			}
			else//No debuggin capabilities in non-design mode
			{
				LL.Debug = combit.ListLabel25.LlDebug.None;
			}

			//IETICs print only on plain paper
			if(mdeReportTyp.StartsWith("IET")) 
			{
				// Every type starting with IET, including the 2012 and 2018 variants, uses the
				// _all layouts. GetDataMemberTable knows only the _all names of these types, so an
				// unchecked box would make it throw.
				PrintOnPlainPaper.Checked = true;

			}
			//Proceed loading form
			MyFormLoad();
		}//Form_Load

		/// <summary>
		/// Regenerates everything: sets the language, reloads the data, empties the preview folder,
		/// then produces all part files and the combined file for the current type. It runs on load
		/// and again from AfterPartClick after the designer was used, so it must cope with combo
		/// items and files that already exist.
		/// </summary>
		private void MyFormLoad()
		{
			//Change language of List and Label application if necessary
			// Only these four exact values, matched case-sensitively, switch the preview to
			// German.
			switch(mdeUserLanguage)
			{

				case "German":
				case "DE":
				case "AU":
				case "CHD":
					this.LL.Language = 	combit.ListLabel25.LlLanguage.German;
					this.listLabelPreviewControl1.Language = 	combit.ListLabel25.LlLanguage.German;
					break;

				default:
					// Any other value, including the default English, keeps the preview control in
					// English.
					this.LL.Language = 	combit.ListLabel25.LlLanguage.German;
					this.listLabelPreviewControl1.Language = 	combit.ListLabel25.LlLanguage.English;
					break;

			}//switch

			//Create a dataset to hold and handle the datatable and their relations
			CreateDataSet();

			// From here on, errors end the run with an information box, including those raised by
			// the type-specific generators. Files produced up to that point stay in the folder.
			try
			{
				//*  Set available print modes (direct print and preview), which are available
				//* to the user.
				//* Note: only LlPrintSetOption and LlPrintGetOption are listed, the ones
				//* needed to display the available printers 
				LL.AutoDestination = combit.ListLabel25.LlPrintMode.Printer | 
					combit.ListLabel25.LlPrintMode.PrinterWithPrinterSetup |
					combit.ListLabel25.LlPrintMode.SetOption |
					combit.ListLabel25.LlPrintMode.GetOption;
				// Sends the library's preview output to mdeLLPath, which is where the code later
				// reads the _N.ll files named after each .lst.
				this.LL.Core.LlPreviewSetTempPath( mdeLLPath );
                
				LL.AutoMasterMode = combit.ListLabel25.LlAutoMasterMode.AsFields;
            
				//*  Do not display the Printer Settings Dialog inside LL.Print()
				LL.AutoShowPrintOptions = false;

				listLabelPreviewControl1.Hide();
				// The control only lets go of the shown file, so a part can be shown or printed again.
				listLabelPreviewControl1.CloseMode = combit.ListLabel25.LlPreviewControlCloseMode.ReleaseFile;

				//Clean Directory starts
				CleanDirectoryLL();


				int i = 1;
				int maxparts = 0;   
				// Types with a part count fall through to the generic passes below. The others
				// have their own generator, which also fills the page combo, and return. All three
				// IETPIR variants share CreatePreviewFileIETPIR2012. An unknown type shows a
				// message and produces no files.
				switch(mdeReportTyp) 
				{
					case "IETIC1":
						maxparts = 4;
						break;
					case "IETIC1_2018":                        
						maxparts = 4;
						break;
					case "IETIC2":
						maxparts = 4;
						break;
					case "IETIC2_2018":
						maxparts = 4;
						break;
					case "IETPIR":
						CreatePreviewFileIETPIR2012(); //See comment below 1 reference 2018A
						return;
					case "IETPIR_2018":
						CreatePreviewFileIETPIR2012(); //See comment below 1 reference 2018A                        
						return;
					case "IETMIN":
						maxparts = 1;
						break;
					case "IETMIN_2018":
						maxparts = 1;
						break;

					case "ListLabelEasy":
						maxparts = 2;
						break;
					case "DCM2":
						CreatePreviewFileDC();
						return;
					case "DPN1":
						CreatePreviewFileDP(); //All tasks are handled inside this subroutine
						return;
					case "ICM2":
						CreatePreviewFileIC();
						return;
					case "IMM2":
						maxparts = 1;
						break;
					case "NicMinor2012":
						maxparts = 1;
						break;
					case "IPM2":
						CreatePreviewFileIP();
						return;
					case "NicPeriodic2012":
						CreatePreviewFileNicPeriodic2012();
						return;
					case "IETIC12012":
						maxparts = 3;
						break;
					case "IETIC22012":
						maxparts = 4;
						break;
					case "IETPIR2012":
						CreatePreviewFileIETPIR2012(); //See comment below 1 reference 2018A
						return;
					case "IETMIN2012":
						maxparts = 1;
						break;
					default:
						System.Windows.Forms.MessageBox.Show("unknown certificate");
						return;
				}                
            

				// Now create separate file of the seperate certificates:
				// 1. datafile to check number of rows in sections
				// 2. lay-out file per section                
				mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);
				// One flag per part, with index 0 unused. A Verteiler part without board rows is
				// marked false and skipped in counting, printing and merging.
				bool[] dsPartIsContainingData = new bool[9]{true,true,true,true,true,true,true,true,true};
				//* For each part of the certificate, first a "check" print is done. This part
				//* of the calculation covers issues concerning overflow and observations.
				//* data for Observation, stream and overflow will be separated during this
				//* procedure

				for (i=1; (i<=maxparts); i++) 
				{
					// First pass: each part is printed so its page count can be read; the totals
					// in pagesInPart are not current yet.
					LL.SetDataBinding(ds,GetDataMemberTable(mdeReportVorlage,i));

					if (GetDataMemberTable(mdeReportVorlage,i).Equals("Verteiler"))
					{
						if (this.dsContainsVerteiler() )
						{
							this.LL.AutoProjectFile =  mdeLSTPath + mdeReportVorlage + "_" + i + ".lst";
							currentPage = 0;
							LL.Print();
						}
						else
						{

							// No print happens for this part, so there is no _N.ll file; the
							// counting loop below must not open one.
							dsPartIsContainingData[i]=false; 

						}
					}
					else
					{
						this.LL.AutoProjectFile =  mdeLSTPath + mdeReportVorlage + "_" + i + ".lst";
						currentPage = 0;
						LL.Print();
					}


				}
                
				// determine number of pages in the certificate
				pagesInPart[0] = 0;    
				// Counts pages from the first-pass files. For example, parts of 1, 2 and 3 pages
				// give pagesInPart values 1, 2 and 3 and a total of 6; a skipped part adds 0.
				for (i=1; (i<=maxparts); i++) 
				{
					if (dsPartIsContainingData[i]) 
					{
						combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
						this.pagesInPart[i] = llFile.Count;
						this.pagesInPart[0] += llFile.Count;
						llFile.Dispose();
					} 
					else 
					{
						this.pagesInPart[i] = 0;
						this.pagesInPart[0] += 0;
					}
				}

				// For the IETIC types the total leaves out parts 4 and 5. For example, counts 1,
				// 1, 2 and 3 for parts 1–4, with slot 5 at 0, give 7 - 3 - 0 = 4.
				switch(mdeReportTyp) 
				{
					case "IETIC1":
					case "IETIC1_2018":
					case "IETIC2":
					case "IETIC2_2018":
					case "IETIC12012":
					case "IETIC22012":
						pagesInPart[0] = pagesInPart[0] - pagesInPart[4] - pagesInPart[5];
						break;
				}
                
				//Create print for each certificate part    
				for (i=1; (i<=maxparts); i++) 
				{
					if (dsPartIsContainingData[i]) 
					{
						// Second pass: the same parts print again, now with the counts in place
						// for LL_AutoDefineNewPage. The merge below reads the output of this pass.
						this.LL.AutoProjectFile =  mdeLSTPath + mdeReportVorlage + "_" + i + ".lst";
						LL.SetDataBinding(ds,GetDataMemberTable(mdeReportVorlage,i));
						currentPage = 0;
						LL.Print();
					}
				}


				//Create one file from individual .ll - files
				System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
				// The combined file starts as a copy of part 1, overwriting any old one. The other
				// parts that have data are appended in part order. PrepCertificate(0) later hands
				// this combined file to the preview control.
				combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
				for (int k=2; (k<=maxparts); k++) 
				{
					if (dsPartIsContainingData[k]) 
					{
						myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_" + k + ".ll");
					}
				}
				myPreview.Close();
				myPreview.Dispose();

				//Final touches
				if (comboSendPage.Items.Count <= 1) 
				{
					string itemText;
					// Entries are added only while the box holds at most its initial item, so a
					// rerun does not duplicate them. For maxparts 1 only the All pages entry
					// remains. Entry k shows part k, matching PrepCertificate(k).
					if (maxparts > 1) 
					{
						itemText = "Page " + 1 + " (" + pagesInPart[1] + "page(s))";
						comboSendPage.Items.Add (itemText);
						itemText = "Page " + 2 + " (" + pagesInPart[2] + " page(s))";
						comboSendPage.Items.Add (itemText);
					}
				
					if (maxparts > 2) 
					{
						itemText = "Page " + 3 + " (" + pagesInPart[3] + " page(s))";
						comboSendPage.Items.Add (itemText);
					}

					if (maxparts > 3) 
					{
						itemText = "Page " + 4 + " (" + pagesInPart[4] + " page(s))";
						comboSendPage.Items.Add (itemText);
					}

					if (maxparts > 4) 
					{
						itemText = "Page " + 5 + " (" + pagesInPart[5] + " page(s))";
						comboSendPage.Items.Add (itemText);
					}

					if (maxparts > 5) 
					{
						itemText = "Page " + 6 + " (" + pagesInPart[6] + " page(s))";
						comboSendPage.Items.Add (itemText);
					}
				}


			}
			catch (System.Exception exc)
			{
				// Shows the exception message; the form stays open with whatever files were
				// produced.
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);
			}

			
		}

		/// <summary>
		/// Returns the table that a given part of a layout family binds to. Most parts bind to
		/// CertNic; the board parts depend on the type, for example DPN1_data part 4 and ICM2_all
		/// parts 4 and 5 give Verteiler. An unlisted name, such as an IET type with _data, throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static string GetDataMemberTable(string certificateName, int index)
		{
			switch(certificateName)
			{
				case "IETIC1_all":
				case "IETIC1_2018_all":
				case "IETIC2_all":
				case "IETIC2_2018_all":                
				case "IETPIR_all":
				case "IETPIR_2018_all":
				case "IETIC12012_all":
				case "IETIC22012_all":
				case "IETPIR2012_all":
					if (index == 3)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}

				case "IETMIN_all":
				case "IETMIN2012_all":
					return "CertNic";
				case "IETMIN_2018_all":
					return "CertNicExt";

				case "DCM2_all":
				case "DCM2_data":
					if (index == 3)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}

				case "ICM2_all":
				case "ICM2_data":
					if (index == 4 || index == 5)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}

				case "IMM2_all":
				case "IMM2_data":
				case "ListLabelEasy_all":
				case "ListLabelEasy_data":
				case "NicMinor2012_all":
				case "NicMinor2012_data":
					return "CertNic";

				case "DPN1_all":
				case "DPN1_data":
					if (index == 4)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}

				case "IPM2_all":
				case "IPM2_data":
					if (index == 5 || index == 6)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}

				case "NicPeriodic2012_all":
				case "NicPeriodic2012_data":
					if (index == 5 || index == 6)
					{
						return "Verteiler";
					}
					else
					{
						return "CertNic";
					}
				default:
					throw new System.ArgumentOutOfRangeException("certificateName", certificateName, "unknown certificate");
			}
		}

		/// <summary>
		/// Closes the form; the button also carries DialogResult OK.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Before the page content is drawn, the demo modes paint a large light-gray DEMO-VERSION!
		/// text at 500, 800, so the page content is drawn over it. The font is created and disposed
		/// for each page.
		/// </summary>
		private void LL_DrawPage(object sender, combit.ListLabel25.DrawPageEventArgs e)
		{

            if (e.IsBeforePaint)
			{
				if (this.mdeMode == "Demo" || this.mdeMode == "DemoDesign")
					using (Font demoFont = new Font("Arial", 100))
						e.Graphics.DrawString("DEMO-VERSION!", demoFont, Brushes.LightGray,500,800);

			}

		}

		/// <summary>
		/// Part 0 only resets the page combo to All Pages and 1 to 8, without opening the designer.
		/// Any other part opens the designer on that part's .lst, bound to its table, with file
		/// selection and new-file creation enabled. AutoShowPrintOptions stays true until
		/// MyFormLoad sets it back to false.
		/// </summary>
		private void DesignCertificate(int partNumber)
		{
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			try 
			{
				// Used to be WhichPart = 0
				if (partNumber == 0) 
				{
					comboSendPage.Items.Clear();
					comboSendPage.Items.Add("All Pages");
					comboSendPage.Items.Add("1");
					comboSendPage.Items.Add("2");
					comboSendPage.Items.Add("3");
					comboSendPage.Items.Add("4");
					comboSendPage.Items.Add("5");
					comboSendPage.Items.Add("6");
					comboSendPage.Items.Add("7");
					comboSendPage.Items.Add("8");
				} 
				else 
				{
					this.LL.AutoShowPrintOptions = true;
					// For example, DPN1_data part 4 opens DPN1_data_4.lst in mdeLSTPath, bound to
					// Verteiler.
					this.LL.AutoProjectFile = this.mdeLSTPath + this.mdeReportVorlage + "_" + partNumber + ".lst";
					this.LL.AutoFileAlsoNew = true;
					this.LL.AutoShowSelectFile = true;
					LL.SetDataBinding(ds,GetDataMemberTable(mdeReportVorlage,partNumber));
					this.LL.Design();
				}
			} 
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);   
			}

		}

        //This subroutine tries to prevent creation of the original file each time when double.
        //However, for this to work properly, there should be a unique file for everysingle job. This can
        //only be achieved by providing some indication on the job that was done.
        //For the Dynamic certificates Prep and Print, the result is the same.
		private string PrepCertificate(int partNumber)
		{
			// Maps a part number to a file: 0 gives the combined .ll and 1 to 8 give _N.ll; for
			// example, part 3 of DPN1_data gives DPN1_data_3.ll. Any other number, such as -1 when
			// nothing is selected, returns an empty string, which callers treat as a missing file.
			// mdeReportVorlage is recomputed from the checkbox first.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);
			string myReturn = "";
			try 
			{
				//Do not repeat for each part
				if (partNumber == 0) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + ".ll";
				} 
				else if (partNumber == 1) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_1.ll";
				} 
				else if (partNumber == 2) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_2.ll";
				} 
				else if (partNumber == 3) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_3.ll";
				} 
				else if (partNumber == 4) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_4.ll";
				} 
				else if (partNumber == 5) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_5.ll";
				} 
				else if (partNumber == 6) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_6.ll";            
				} 
				else if (partNumber == 7) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_7.ll";            
				} 
				else if (partNumber == 8) 
				{
					myReturn = this.mdeLLPath + mdeReportVorlage + "_8.ll";            
				}
			} 
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);   
			}
			return myReturn;
		}


		/// <summary>
		/// Prints one file through the preview control without showing it. A missing file, as for
		/// the board parts of a test without boards, ends with a notice.
		/// </summary>
		private void PrintCertificate(int partNumber)
		{
			try 
			{
				string printPath = this.PrepCertificate(partNumber);
				// File.Exists also returns false for the empty string that PrepCertificate returns
				// for an unknown part.
				if(File.Exists(printPath) == false)
				{
					System.Windows.Forms.MessageBox.Show(	"This part does not exist because no distribution is present");
					return;
				}
				this.listLabelPreviewControl1.FileName = this.PrepCertificate(partNumber);
				this.listLabelPreviewControl1.PrintAllPages(true);
				// Cleared afterwards so the control keeps no file set between commands.
				this.listLabelPreviewControl1.FileName = "";
			} 
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);   
			}

		}

		/// <summary>
		/// Runs the same check as PrintCertificate, then lets the control save the file through
		/// SaveAs and clears FileName.
		/// </summary>
		private void SaveCertificateAs(int partNumber)
		{
			try 
			{
				string printPath = this.PrepCertificate(partNumber);
				if(File.Exists(printPath) == false)
				{
					System.Windows.Forms.MessageBox.Show(	"This part does not exist because no distribution is present");
					return;
				}
				this.listLabelPreviewControl1.FileName = this.PrepCertificate(partNumber);
				listLabelPreviewControl1.SaveAs();
				listLabelPreviewControl1.FileName = "";
			} 
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);  
			}
		}

		/// <summary>
		/// Shows the chosen file in the preview control. FileName stays set until the control's
		/// Exit button clears it.
		/// </summary>
		private void PreviewCertificate(int partNumber)
		{
			try 
			{
				string printPath = this.PrepCertificate(partNumber);
				if(File.Exists(printPath) == false)
				{
					System.Windows.Forms.MessageBox.Show(	"This part does not exist because no distribution is present");
					return;
				}

				this.listLabelPreviewControl1.FileName = this.PrepCertificate(partNumber);
				listLabelPreviewControl1.Show();
			} 
			catch (System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(	"Information: " + exc.Message + "\n\nThis information was generated by a List & Label custom exception.", 
					"Information", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Asterisk);   
			}
		}

		/// <summary>
		/// Carries out the chosen command for a part. After the designer was opened, the next
		/// preview, print or save first reruns MyFormLoad, which deletes and rebuilds every .ll
		/// file so edited layouts take effect, and then clears the flag. If that rerun throws from
		/// CreateDataSet, the flag stays set. A comboSendTo index outside 0 to 3 does nothing.
		/// </summary>
		private void AfterPartClick(int whichPart)
		{
			//Select command  
			if (comboSendTo.SelectedIndex == 0) 
			{
				if(this.isAfterDesignMode == true)
				{
					//* For each part of the certificate, first a "check" print is done. This part
					//* of the calculation covers issues concerning overflow and observations.
					//* data for Observation, stream and overflow will be separated during this
					//* procedure
					MyFormLoad();
					this.isAfterDesignMode = false;
				}
				PreviewCertificate(whichPart);
			} 
			else if (comboSendTo.SelectedIndex == 1) 
			{
				if(this.isAfterDesignMode == true)
				{
					//* For each part of the certificate, first a "check" print is done. This part
					//* of the calculation covers issues concerning overflow and observations.
					//* data for Observation, stream and overflow will be separated during this
					//* procedure
					MyFormLoad();
					this.isAfterDesignMode = false;
				}              
				PrintCertificate(whichPart);
			} 
			else if (comboSendTo.SelectedIndex == 2) 
			{
				if(this.isAfterDesignMode == true)
				{
					//* For each part of the certificate, first a "check" print is done. This part
					//* of the calculation covers issues concerning overflow and observations.
					//* data for Observation, stream and overflow will be separated during this
					//* procedure
					MyFormLoad();
					this.isAfterDesignMode = false;
				}
				SaveCertificateAs(whichPart);
			} 
			else if (comboSendTo.SelectedIndex == 3) 
			{
				// Set before the designer opens, so even a cancelled design session triggers
				// regeneration on the next command.
				this.isAfterDesignMode = true;
				DesignCertificate(whichPart);
			}
		}//Event

		private void button1_Click(object sender, System.EventArgs e)
		{
			AfterPartClick(comboSendPage.SelectedIndex);
		}//Event


		// ***********************IC M2 month ************************************
		private void CreatePreviewFileIC()
		{
			// Builds the ICM2 files. The first pass prints parts 1–3, the comments check print and
			// part 6 against CertNic, then parts 4 and 5 against Verteiler when boards exist. The
			// comments part is kept only when its check print has more than one page, so a
			// one-page check gives five parts and no Comments entry. Counting, a second print with
			// the counts, and the merge follow.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");
			
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
			currentPage = 0;
			LL.Print();
			
			LL.SetDataBinding(ds,"Verteiler");

			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();
			if ( isDs ) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
				currentPage = 0;
				LL.Print();
			}

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_6check.ll");
			// pagesInCheck[6] decides partCount and also reaches the layouts as TotalPages6Check.
			this.pagesInCheck[6] = llFile.Count;

			llFile.Dispose();

			//How many parts, with or without the comments part
			int partCount;
			if (this.pagesInCheck[6] > 1) 
			{
				partCount = 6;
			} 
			else 
			{
				partCount = 5;
			}

			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			// Slot 6 is cleared first because the loop stops at 5 when the comments part is left
			// out.
			this.pagesInPart[6] = 0;
			for (int i = 1; i <= partCount; i++) 
			{
				// Parts 4 and 5 have no files when the test has no boards, so they count as 0 and
				// are skipped when printing and merging.
				if ((i == 4 && isDs == false) || (i == 5 && isDs == false)) 
				{
					this.pagesInPart[i] = 0;
					this.pagesInPart[0] += 0;
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[0] += llFile.Count;
					llFile.Dispose();
				}
			}

			//Create print for each certificate part    
			for (int i = 1; i <= partCount; i++) 
			{
				if ((i == 4 && isDs == false) || (i == 5 && isDs == false)) 
				{
				} 
				else 
				{
					this.LL.AutoProjectFile =  mdeLSTPath + mdeReportVorlage + "_" + i + ".lst";
					// GetDataMemberTable gives Verteiler for ICM2 parts 4 and 5 and CertNic
					// otherwise, matching the first pass.
					LL.SetDataBinding(ds,GetDataMemberTable(mdeReportVorlage,i));
					currentPage = 0;
					LL.Print();
				}
			}

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			for (int i = 2; i <= partCount; i++) 
			{
				if ((i == 4 && isDs == false) || (i == 5 && isDs == false)) 
				{
				} 
				else 
				{
					myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
				}
			}
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			// Page 4 and Page 5 are listed even without boards; choosing them leads to the
			// missing-file notice in the preview, print and save commands.
			comboSendPage.Items.Add("All " + "pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Page 3" + " (" + pagesInPart[3] + " page(s))");
			comboSendPage.Items.Add("Page 4" + " (" + pagesInPart[4] + " page(s))");
			comboSendPage.Items.Add("Page 5" + " (" + pagesInPart[5] + " page(s))");
			if (partCount == 6) 
			{
				comboSendPage.Items.Add("Comments" + " (" + pagesInPart[6] + " page(s))");
			}

			comboSendPage.SelectedIndex = 0;
		}


		// ***********************I P M2 Portable F/F Plant Appliance ****************************
		private void CreatePreviewFileIP()
		{
			// Builds the IPM2 files: parts 1–4 on CertNic, parts 5 and 6 on Verteiler when boards
			// exist, and parts 7 and 8, each preceded by a check print. The check counts are not
			// used for any decision here; they reach the layouts as TotalPages7Check and
			// TotalPages8Check. Counting, a second full print and the merge follow.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();
			
			LL.SetDataBinding(ds,"Verteiler");
			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();

			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
				currentPage = 0;
				LL.Print();
			}

			//print observations
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7.lst";
			currentPage = 0;
			LL.Print();
			//print summary
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8.lst";
			currentPage = 0;
			LL.Print();

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_7check.ll");
			this.pagesInCheck[7] = llFile.Count;

			llFile.Dispose();
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_8check.ll");
			this.pagesInCheck[8] = llFile.Count;
			llFile.Dispose();

			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			// Part 2 is always recorded as one page, both in its slot and in the total, whatever
			// its file holds. For example, files of 2, 3, 1 and 1 pages for parts 1–4 with no
			// boards give 2 + 1 + 1 + 1 = 5 before parts 7 and 8 are added.
			for (int i = 1; i <= 6; i++) 
			{
				if ((i == 5 && isDs == false) || (i == 6 && isDs == false)) 
				{
					this.pagesInPart[i] = 0;
					this.pagesInPart[2] = 1;
					this.pagesInPart[0] += 0;
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[2] = 1;
					this.pagesInPart[0] += this.pagesInPart[i];
					llFile.Dispose();
				}
			}
			this.pagesInPart[7] = 0;
			// Parts 7 and 8 are always counted and appended, with or without boards.
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_7.ll");
			this.pagesInPart[7] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();
			//Observations
			this.pagesInPart[8] = 0;
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_8.ll");
			this.pagesInPart[8] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();

			LL.SetDataBinding(ds,"CertNic");

			// Second pass with the counts in place; the bindings switch between CertNic and
			// Verteiler in the same order as in the first pass.
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();
			
			LL.SetDataBinding(ds,"Verteiler");
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
				currentPage = 0;
				LL.Print();
			}

			LL.SetDataBinding(ds,"CertNic");

			//print observations
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7.lst";
			currentPage = 0;
			LL.Print();
			//print summary
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8.lst";
			currentPage = 0;
			LL.Print();

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			for (int i = 2; i <= 6; i++) 
			{
				if ((i == 5 && isDs == false) || (i == 6 && isDs == false)) 
				{
				} 
				else 
				{
					myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
				}
			}
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_7.ll");
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_8.ll");
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All " + "pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Page 3" + " (" + pagesInPart[3] + " page(s))");
			comboSendPage.Items.Add("Page 4" + " (" + pagesInPart[4] + " page(s))");
			comboSendPage.Items.Add("Page 5" + " (" + pagesInPart[5] + " page(s))");
			comboSendPage.Items.Add("Page 6" + " (" + pagesInPart[6] + " page(s))");
			comboSendPage.Items.Add("Observations" + " (" + pagesInPart[7] + " page(s))");
			comboSendPage.Items.Add("Summary" + " (" + pagesInPart[8] + " page(s))");

			comboSendPage.SelectedIndex = 0;
		}




		// ***********************D CM2 *******************************
		private void CreatePreviewFileDC()
		{
			// Builds the DCM2 files: parts 1 and 2 on CertNic, part 3 on Verteiler when boards
			// exist, and the comments part 4 after its check print. Part 4 enters the count, the
			// second print, the merge and the combo only when its check print has more than one
			// page.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");            
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			//Description page
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			LL.SetDataBinding(ds,"Verteiler");

			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();
			if(isDs)
			{                
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_4check.ll");
			this.pagesInCheck[4] = llFile.Count;

			llFile.Dispose();
			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			for (int i = 1; i <= 3; i++) 
			{
				if (	   (i == 3 && isDs == false) || (i == 4 && isDs == false) )
				{
					this.pagesInPart[i] = 0;
					this.pagesInPart[0] += 0;
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[0] += llFile.Count;
					llFile.Dispose();
				}
			}
			// For example, a 2-page check keeps part 4 and adds its page count to the total; a
			// 1-page check sets its count to 0 and leaves it out.
			if (pagesInCheck[4] > 1) 
			{
				llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_4.ll");
				this.pagesInPart[4] = llFile.Count;
				this.pagesInPart[0] += llFile.Count;
				llFile.Dispose();
			} 
			else 
			{
				this.pagesInPart[4] = 0;
			}

			//"Create the print intermediate lst
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();
			LL.SetDataBinding(ds,"Verteiler");
			if(isDs)
			{                
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");

			if (pagesInCheck[4] > 1) {
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
				currentPage = 0;
				LL.Print();
			}

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_2.ll");

			if (isDs) 
			{
				myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_3.ll");
			}


			if (pagesInCheck[4] > 1) {
			    myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_4.ll");

			}
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All "+"pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Page 3" + " (" + pagesInPart[3] + " page(s))");
			if (pagesInCheck[4] > 1) {
				comboSendPage.Items.Add("Comments" + " (" + pagesInPart[4] + " page(s))");
			}

			comboSendPage.SelectedIndex =0;
		}


		// ***********************IETPIR *******************************
		private void CreatePreviewFileIETPIR()
		{
			// Builds an IETPIR-style file set: parts 1 and 2 on CertNic, part 3 on Verteiler when
			// boards exist, observations part 4 kept only when its check print runs past one page,
			// and guidance part 5, printed once and appended last. Part 1 is counted as a fixed 2
			// pages instead of being read from its file.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");		
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			//Description page
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			LL.SetDataBinding(ds,"Verteiler");
			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();

			if (isDs)
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();
			//Guidance
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
			currentPage = 0;
			LL.Print();

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_4check.ll");
			this.pagesInCheck[4] = llFile.Count;
            
			llFile.Dispose();

			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			//Char Cvr Page
			this.pagesInPart[1] = 2;
			this.pagesInPart[0] += this.pagesInPart[1];
			for (int i = 2; i <= 3; i++) 
			{
				if ((i == 3 && isDs == false)) 
				{
					this.pagesInPart[i] = 0;
					this.pagesInPart[0] += 0;
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[0] += llFile.Count;
					llFile.Dispose();
				}
			}
			if (this.pagesInCheck[4] > 1) 
			{
				llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_4.ll");
				this.pagesInPart[4] = llFile.Count;
				this.pagesInPart[0] += llFile.Count;
				llFile.Dispose();
			} 
			else 
			{
				this.pagesInPart[4] = 0;
			}

			//"Create the print intermediate lst
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();
			
			LL.SetDataBinding(ds,"Verteiler");
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}
			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			if (pagesInCheck[4] > 1) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
				currentPage = 0;
				LL.Print();
			}

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_2.ll");
			if (isDs) 
			{
				myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_3.ll");
			}
			if (pagesInCheck[4] > 1) 
			{
				myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_4.ll");
			}
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_5.ll");
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All "+"pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Schedule of test results" + " (" + pagesInPart[3] + " page(s))");
			if (pagesInCheck[4] > 1) 
			{
				comboSendPage.Items.Add("Observations" + " (" + pagesInPart[4] + " page(s))");
			}
			comboSendPage.SelectedIndex = 0;
			comboSendPage.Items.Add("Guidance" + " (" + pagesInPart[1] + "page(s))");
		}


		// ***********************DP N1 0667*******************************
		private void CreatePreviewFileDP()
		{
			// Builds the DPN1 files: parts 1–3 on CertNic, part 4 on Verteiler when boards exist,
			// and parts 5 and 6, each after a check print. Every part except the board part is
			// always counted, printed and merged. The check counts reach the layouts only as
			// TotalPages5Check and TotalPages6Check.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On header
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			//On characteristics overview 
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			//Guidance 
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			
			LL.SetDataBinding(ds,"Verteiler");
			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();
			if(isDs)
			{                
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
				currentPage = 0;
				LL.Print();
			}//End of isds

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
			currentPage = 0;
			LL.Print();

			//print observations
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
			currentPage = 0;
			LL.Print();
			//End of Data Binding

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_5check.ll");
			this.pagesInCheck[5] = llFile.Count;
			llFile.Dispose();
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_6check.ll");
			this.pagesInCheck[6] = llFile.Count;
			llFile.Dispose();

			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			// As in the IPM2 generator, part 2 is recorded as one page in its slot and in the
			// total.
			for (int i = 1; i<=4; i++) {
				if ((i==4 && isDs == false)) 
				{
					this.pagesInPart[i] = 0;
					this.pagesInPart[2] = 1;
					this.pagesInPart[0] += this.pagesInPart[i];//0
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[2] = 1;
					this.pagesInPart[0] += this.pagesInPart[i];
					llFile.Dispose();
				}
			}
			//Observations
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_5.ll");
			this.pagesInPart[5] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();
			//Summary
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_6.ll");
			this.pagesInPart[6] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();

			//"Create the print intermediate lst
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			LL.SetDataBinding(ds,"Verteiler");
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
				currentPage = 0;
				LL.Print();
			} // End of isds

			//On test results only
			LL.SetDataBinding(ds,"CertNic");

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
			currentPage = 0;
			LL.Print();

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			for (int i = 2; i <= 4; i++) 
			{
				if ((i == 4 && isDs == false)) 
				{
				} 
				else 
				{
					myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
				}
			}
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_5.ll");
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_6.ll");
			myPreview.Close();
			myPreview.Dispose();

			//Show page counts
			System.Windows.Forms.MessageBox.Show("pagesInPart[5]=" + this.pagesInPart[5] + "pagesInPart[6]=" + this.pagesInPart[6]);
			System.Windows.Forms.MessageBox.Show("pagesInCheck[5]=" + this.pagesInCheck[5] + "pagesInCheck[6]=" + this.pagesInCheck[6]);

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All "+"pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Page 3" + " (" + pagesInPart[3] + " page(s))");
			comboSendPage.Items.Add("Page 4" + " (" + pagesInPart[4] + " page(s))");
			comboSendPage.Items.Add("Observations" + " (" + pagesInPart[5] + " page(s))");
			comboSendPage.Items.Add("Summary" + " (" + pagesInPart[6] + " page(s))");
			comboSendPage.SelectedIndex=0;
		}


		// *********************** IE Periodic 2012 ******************************
		// 1 reference 2018A
		private void CreatePreviewFileIETPIR2012()
		{
			// Builds the files for IETPIR, IETPIR_2018 and IETPIR2012: parts 1 and 2 on CertNic,
			// part 3 on Verteiler when boards exist, observations part 4 after its check print,
			// and guidance part 5. Part 4 is always kept; its check count reaches the layouts only
			// as TotalPages4Check. Guidance is printed once, left out of the total, and appended
			// last.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			//Description page
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			LL.SetDataBinding(ds,"Verteiler");

			//Get state of distribution
			bool isDs = this.dsContainsVerteiler();
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();

			//Guidance
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
			currentPage = 0;
			LL.Print();

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_4check.ll");
			this.pagesInCheck[4] = llFile.Count;
			llFile.Dispose();


			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;

			//Char Cvr Page
			this.pagesInPart[1] = 2;
			// Part 1 counts as a fixed 2 pages without its file being opened. For example, a
			// 3-page overview, no boards and 2 observation pages give a total of 2 + 3 + 0 + 2 =
			// 7.
			this.pagesInPart[0] += this.pagesInPart[1];
            
			//Char Overview 
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + 2 + ".ll");
			this.pagesInPart[2] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();

			//Distribution board
			if (isDs) 
			{
				llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + 3 + ".ll");
				this.pagesInPart[3] = llFile.Count;
				this.pagesInPart[0] += llFile.Count;
				llFile.Dispose();
			} 
			else 
			{
				this.pagesInPart[3] = 0;
				this.pagesInPart[0] += 0;
			}

			//Test results
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + 4 + ".ll");
			this.pagesInPart[4] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();

			//"Create the print intermediate lst
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();
			
			LL.SetDataBinding(ds,"Verteiler");
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
				currentPage = 0;
				LL.Print();
			}
			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_2.ll");
			if (isDs) 
			{
				myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_3.ll");
			}
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_4.ll");
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_5.ll");
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All "+"pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + " page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Schedule of test results" + " (" + pagesInPart[3] + " page(s))");
			comboSendPage.Items.Add("Observations" + " (" + pagesInPart[4] + " page(s))");
			// Entry 5 maps to _5.ll through PrepCertificate; its page count is shown as a fixed 1.
			comboSendPage.Items.Add("Guidance" + " (" + "1" + " page)");
			comboSendPage.SelectedIndex = 0;

		}


		// *********************** NIC Periodic 2012 ******************************
		private void CreatePreviewFileNicPeriodic2012()
		{
			// Builds the NicPeriodic2012 files: parts 1–4 on CertNic, parts 5 and 6 on Verteiler
			// only when boards exist, and parts 7 and 8, each after a check print. The binding to
			// Verteiler is switched inside the board branch. Page-start handling for this type
			// needs at least 160 A6 entries and 78 A7 entries; otherwise printing throws.
			mdeReportVorlage = GetReportVorlagentext(mdeReportTyp, PrintOnPlainPaper.Checked);

			//On characteristics overview 
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();
            
			//Get state of distribution
			bool isDs = dsContainsVerteiler();

			if (isDs) {

				LL.SetDataBinding(ds,"Verteiler");
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
				currentPage = 0;
				LL.Print();

				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7.lst";
			currentPage = 0;
			LL.Print();
			//print observations
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8check.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8.lst";
			currentPage = 0;
			LL.Print();

			//Count pages
			combit.ListLabel25.PreviewFile llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_7check.ll");
			this.pagesInCheck[7] = llFile.Count;

			llFile.Dispose();
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_8check.ll");
			this.pagesInCheck[8] = llFile.Count;
			llFile.Dispose();
			//Determine number of pages in the certificate
			//Since the single parts will be attached together, there cannot be any numbering
			//included in each of the PrinOnPlainPaper_all.ll files
			//numbering will be included at a later stage, when plain paper is completed
			this.pagesInPart[0] = 0;
			// Part 2 again counts as one page: the total takes pagesInPart[2] after it has been
			// set to 1, and the slot is set to 1 again after each iteration. Without boards, parts
			// 5 and 6 stay 0.
			for (int i = 1; i <= 6; i++) 
			{
				if ((i == 5 && isDs == false) || (i == 6 && isDs == false)) 
				{				
					this.pagesInPart[i] = 0;
				} 
				else 
				{
					llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
					this.pagesInPart[i] = llFile.Count;
					this.pagesInPart[2] = 1;
					this.pagesInPart[0] += this.pagesInPart[i];
					llFile.Dispose();
				}
				this.pagesInPart[2] = 1;
				this.pagesInPart[0] += 0;
			}
			this.pagesInPart[7] = 0;
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_7.ll");
			this.pagesInPart[7] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();
			//Observations
			this.pagesInPart[8] = 0;
			llFile = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + "_8.ll");
			this.pagesInPart[8] = llFile.Count;
			this.pagesInPart[0] += llFile.Count;
			llFile.Dispose();
            
			//"Create the print intermediate lst
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_1.lst";
			currentPage = 0;
			LL.Print();

			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_2.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_3.lst";
			currentPage = 0;
			LL.Print();
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_4.lst";
			currentPage = 0;
			LL.Print();

			LL.SetDataBinding(ds,"Verteiler");
			if (isDs) 
			{
				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_5.lst";
				currentPage = 0;
				LL.Print();

				this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_6.lst";
				currentPage = 0;
				LL.Print();
			}

			//On test results only
			LL.SetDataBinding(ds,"CertNic");
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_7.lst";
			currentPage = 0;
			LL.Print();
			//print observations
			this.LL.AutoProjectFile = mdeLSTPath + mdeReportVorlage + "_8.lst";
			currentPage = 0;
			LL.Print();

			//Create one large file from individual .ll - files
			System.IO.File.Copy(mdeLLPath + mdeReportVorlage + "_" + 1 + ".ll", mdeLLPath + mdeReportVorlage + ".ll",true);
			combit.ListLabel25.PreviewFile myPreview = new combit.ListLabel25.PreviewFile(this.mdeLLPath + mdeReportVorlage + ".ll",/*createFile=*/false);
			for (int i = 2; i <= 6; i++) 
			{
				if ((i == 5 && isDs == false) || (i == 6 && isDs == false)) 
				{				
				} 
				else 
				{
					myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_" + i + ".ll");
				}
			}
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_7.ll");
			myPreview.Append(this.mdeLLPath + mdeReportVorlage + "_8.ll");
			myPreview.Close();
			myPreview.Dispose();

			//Put combobox in gear
			comboSendPage.Items.Clear();
			comboSendPage.Items.Add("All "+"pages");
			comboSendPage.Items.Add("Page 1" + " (" + pagesInPart[1] + "page(s))");
			comboSendPage.Items.Add("Page 2" + " (" + pagesInPart[2] + " page(s))");
			comboSendPage.Items.Add("Page 3" + " (" + pagesInPart[3] + " page(s))");
			comboSendPage.Items.Add("Page 4" + " (" + pagesInPart[4] + " page(s))");
			comboSendPage.Items.Add("Page 5" + " (" + pagesInPart[5] + " page(s))");
			comboSendPage.Items.Add("Page 6" + " (" + pagesInPart[6] + " page(s))");
			comboSendPage.Items.Add("Observations" + " (" + pagesInPart[7] + " page(s))");
			comboSendPage.Items.Add("Summary" + " (" + pagesInPart[8] + " page(s))");
			comboSendPage.SelectedIndex = 0;

		}

		
		// ***********************REMOVE UNWANTED FILES ****************************************

		private void CleanDirectoryLL()
		{
			// Deletes every file directly in mdeLLPath except null.bin, so no old part file or
			// combined file survives into a new run; subfolders are left alone. The check is an
			// exact string match against the paths GetFiles returns. A missing folder throws
			// DirectoryNotFoundException, which MyFormLoad turns into the information box.
			string nullBinPath = mdeLLPath + "null.bin";
			foreach (string currentFile in Directory.GetFiles(mdeLLPath))
			{
				if(currentFile.Equals(nullBinPath) == false)
				{
					System.IO.File.Delete(currentFile);
				}
			}

		}

		/// <summary>
		/// components is never assigned in InitializeComponent, so only the base Dispose does any
		/// work here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls and wires the events: LL's DrawPage and
		/// AutoDefineNewPage handlers, the preview control's ButtonPress, both buttons and the
		/// form's Load. comboSendTo starts with Preview, Print and Save As, and comboSendPage with
		/// All pages. The preview control and the plain-paper checkbox start hidden. Several LL
		/// settings made here are set again by Form1_Load and MyFormLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.LL = new combit.ListLabel25.ListLabel();
			this.listLabelPreviewControl1 = new combit.ListLabel25.ListLabelPreviewControl();
			this.okButton = new System.Windows.Forms.Button();
			this.PrintOnPlainPaper = new System.Windows.Forms.CheckBox();
			this.comboSendTo = new System.Windows.Forms.ComboBox();
			this.comboSendPage = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// LL
			// 
			this.LL.AutoBoxType = combit.ListLabel25.LlBoxType.None;
			this.LL.AutoDestination = combit.ListLabel25.LlPrintMode.Printer | 
				combit.ListLabel25.LlPrintMode.PrinterWithPrinterSetup |
				combit.ListLabel25.LlPrintMode.SetOption |
				combit.ListLabel25.LlPrintMode.GetOption;
			this.LL.AutoDialogTitle = "Selmetra DMS";
			this.LL.AutoMasterMode = combit.ListLabel25.LlAutoMasterMode.AsFields;
			this.LL.AutoShowPrintOptions = false;
			this.LL.AutoShowSelectFile = false;
			this.LL.CompressStorage = true;
			this.LL.Debug = combit.ListLabel25.LlDebug.Enabled;
			this.LL.DebugLogFilePath = "C:\\Temp\\combit.log";
			this.LL.LicensingInfo = "YOUR_LICENSING_INFO";
			this.LL.DrawPage += new combit.ListLabel25.DrawPageHandler(this.LL_DrawPage);
			this.LL.AutoDefineNewPage += new combit.ListLabel25.AutoDefineNewPageHandler(this.LL_AutoDefineNewPage);
			// 
			// listLabelPreviewControl1
			// 
			this.listLabelPreviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listLabelPreviewControl1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.listLabelPreviewControl1.CloseMode = combit.ListLabel25.LlPreviewControlCloseMode.ReleaseFile;
			this.listLabelPreviewControl1.CurrentPage = 0;
			this.listLabelPreviewControl1.Location = new System.Drawing.Point(12, 129);
			this.listLabelPreviewControl1.Name = "listLabelPreviewControl1";
			this.listLabelPreviewControl1.Size = new System.Drawing.Size(968, 396);
			this.listLabelPreviewControl1.TabIndex = 4;
			this.listLabelPreviewControl1.Text = "listLabelPreviewControl1";
			this.listLabelPreviewControl1.ToolbarButtons.Exit = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.GotoFirst = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.GotoLast = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.GotoNext = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.GotoPrev = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.PageRange = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.PrintAllPages = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.PrintCurrentPage = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.PrintToFax = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SaveAs = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SendTo = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.ZoomCombo = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.ZoomReset = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.ZoomRevert = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.ZoomTimes2 = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SearchNext = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SearchOptions = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SearchStart = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.ToolbarButtons.SearchText = combit.ListLabel25.LlButtonState.Enabled;
			this.listLabelPreviewControl1.Visible = false;
			this.listLabelPreviewControl1.ButtonPress += new combit.ListLabel25.ListLabelPreviewControl.ButtonPressHandler(this.listLabelPreviewControl1_ButtonPress);
			// 
			// okButton
			// 
			this.okButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(583, 46);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "Close";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// PrintOnPlainPaper
			// 
			this.PrintOnPlainPaper.AutoSize = true;
			this.PrintOnPlainPaper.Location = new System.Drawing.Point(88, 73);
			this.PrintOnPlainPaper.Name = "PrintOnPlainPaper";
			this.PrintOnPlainPaper.Size = new System.Drawing.Size(117, 17);
			this.PrintOnPlainPaper.TabIndex = 2;
			this.PrintOnPlainPaper.Text = "Print on plain paper";
			this.PrintOnPlainPaper.UseVisualStyleBackColor = true;
			this.PrintOnPlainPaper.Visible = false;
			// 
			// comboSendTo
			// 
			this.comboSendTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSendTo.FormattingEnabled = true;
			this.comboSendTo.Items.AddRange(new object[] {
				"Preview",
				"Print",
				"Save As"});
			this.comboSendTo.Location = new System.Drawing.Point(321, 36);
			this.comboSendTo.Name = "comboSendTo";
			this.comboSendTo.Size = new System.Drawing.Size(121, 21);
			this.comboSendTo.TabIndex = 5;
			// 
			// comboSendPage
			// 
			this.comboSendPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSendPage.FormattingEnabled = true;
			this.comboSendPage.Items.AddRange(new object[] {
				"All pages"});
			this.comboSendPage.Location = new System.Drawing.Point(88, 36);
			this.comboSendPage.Name = "comboSendPage";
			this.comboSendPage.Size = new System.Drawing.Size(205, 21);
			this.comboSendPage.TabIndex = 6;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(448, 34);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "Go";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.PrintOnPlainPaper);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Controls.Add(this.comboSendPage);
			this.groupBox2.Controls.Add(this.comboSendTo);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(548, 108);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Select command";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(21, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Options:";
			this.label3.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Send page(s)";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(299, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "to";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(995, 537);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.listLabelPreviewControl1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
