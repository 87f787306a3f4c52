namespace ElneLin
{
    public partial class frmMachineConfiguration : System.Windows.Forms.Form
    {
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMachineConfiguration));
               Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Machine Config");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
               Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ASCII");
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ASCII");
               Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main Menu");
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
               Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
               Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
               Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
               Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
               Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
               Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Machine");
               Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
               Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ASCII");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Del");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASCII     NUL / x00");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 1     SOH / x01");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 2     STX / x02");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 3     ETX / x03");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 4     EOT / x04");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 5     ENQ / x05");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 6     ACK / x06");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 7     BEL / x07");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 8     BS / x08");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 9    HT / x09");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 10    LF / x0A");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 11    VT / x0B");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 12    FF / x0C");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 13    CR / x0D");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 14    SO / x0E");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 15    LF / x0F");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 16    DLE / x10");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 17    DC1 / x11");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 18    DC2 / x12");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 19    DC3 / x19");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 19    DC4 / x20");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 21    NAK / x15");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 22    SYN / x16");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 23    ETB / x17");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 24    CAN / x18");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 25    EM / x19");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 26    SUB / x1A");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 27    ESC / x1B");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 28    FS / x1C");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 29    GS / x1D");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 30    RS / x1E");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 31    US / x1F");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 32    SPC / x20");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 127   DEL / x7F");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
               Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
               Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
               Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
               Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Del");
               Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ASCII     NUL / x00");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 1     SOH / x01");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 2     STX / x02");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 3     ETX / x03");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 4     EOT / x04");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 5     ENQ / x05");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 6     ACK / x06");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 7     BEL / x07");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 8     BS / x08");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 9    HT / x09");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 10    LF / x0A");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 11    VT / x0B");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 12    FF / x0C");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 13    CR / x0D");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 14    SO / x0E");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 15    LF / x0F");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 16    DLE / x10");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 17    DC1 / x11");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 18    DC2 / x12");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 19    DC3 / x19");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 19    DC4 / x20");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 21    NAK / x15");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 22    SYN / x16");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 23    ETB / x17");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 24    CAN / x18");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 25    EM / x19");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 26    SUB / x1A");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 27    ESC / x1B");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 28    FS / x1C");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 29    GS / x1D");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 30    RS / x1E");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 31    US / x1F");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 32    SPC / x20");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ACSII 127   DEL / x7F");
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
               Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Contents");
               Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Contents");
               Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
               Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
               Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
               Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
               Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
               Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
               Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
               Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
               Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
               Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
               Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
               Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
               this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
               this.fraInfo = new System.Windows.Forms.GroupBox();
               this.fraSummart = new System.Windows.Forms.GroupBox();
               this.lblParitySum = new System.Windows.Forms.Label();
               this.lblStopSum = new System.Windows.Forms.Label();
               this.lblDataSum = new System.Windows.Forms.Label();
               this.lblBaudSum = new System.Windows.Forms.Label();
               this.lblPortSum = new System.Windows.Forms.Label();
               this.lblSummaryParity = new System.Windows.Forms.Label();
               this.lblSummaryBaud = new System.Windows.Forms.Label();
               this.lblSummaryDatabits = new System.Windows.Forms.Label();
               this.lblSummaryPort = new System.Windows.Forms.Label();
               this.lblSummaryStopBits = new System.Windows.Forms.Label();
               this.txtNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtControlName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtMachineName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtMachineFilename = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblFilename = new System.Windows.Forms.Label();
               this.lblNotes = new System.Windows.Forms.Label();
               this.lblControlName = new System.Windows.Forms.Label();
               this.lblMachineName = new System.Windows.Forms.Label();
               this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
               this.fraAdvancedPortSettings = new System.Windows.Forms.GroupBox();
               this.chkRTSState = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.chkDTRState = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.txtXOFFCharacter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtXONCharacter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblPortXOFFChar = new System.Windows.Forms.Label();
               this.lblPortXONChar = new System.Windows.Forms.Label();
               this.fraFlowControlSettings = new System.Windows.Forms.GroupBox();
               this.groupBox1 = new System.Windows.Forms.GroupBox();
               this.optHardwareHandShake = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
               this.optFlowControlSettings = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
               this.fraPortSettings = new System.Windows.Forms.GroupBox();
               this.cboDataBits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.cboBaudRate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.lblDataBits = new System.Windows.Forms.Label();
               this.lblBaud = new System.Windows.Forms.Label();
               this.cboParity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.cboStopBits = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.cboPorts = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.lblParity = new System.Windows.Forms.Label();
               this.lblStopBits = new System.Windows.Forms.Label();
               this.lblPorts = new System.Windows.Forms.Label();
               this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
               this.fraSendAdvancedSettings = new System.Windows.Forms.GroupBox();
               this.chkSendWaitForXOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.fraSendSettings = new System.Windows.Forms.GroupBox();
               this.lblSendCRLF = new System.Windows.Forms.Label();
               this.cboSendCRLF = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.txtSendDelayBeforeEachLine = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
               this.lblSendDelayBeforeEachLine = new System.Windows.Forms.Label();
               this.txtSendTimeout = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
               this.lblSendTimeout = new System.Windows.Forms.Label();
               this.txtSendEndOfFeed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtSendStartOfFeed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblSendAtEndOfFeed = new System.Windows.Forms.Label();
               this.lblSendAtStartOfFeed = new System.Windows.Forms.Label();
               this.chkSendReplaceTabsWithSpaces = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.chkSendRemoveWhiteSpace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.txtSendBreakAfterRecChars = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
               this.txtSendEndTrigger = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtSendStartTrigger = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtSendIgnoreLinesContaining = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.cboSendRemoveChars = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.lblSendBreakAfterRecChar = new System.Windows.Forms.Label();
               this.lblSendEndTrigger = new System.Windows.Forms.Label();
               this.lblSendRemoveChars = new System.Windows.Forms.Label();
               this.lblSendIgnoreLinesContaining = new System.Windows.Forms.Label();
               this.lblSendStartTrigger = new System.Windows.Forms.Label();
               this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
               this.fraReceiveAdvancedSettings = new System.Windows.Forms.GroupBox();
               this.txtReceiveSendAtStartOfRecpetion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.label3 = new System.Windows.Forms.Label();
               this.chkReceiveSendXon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.fraReceivesettings = new System.Windows.Forms.GroupBox();
               this.cboReceiveCRLF = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.lblReceiveCRLF = new System.Windows.Forms.Label();
               this.chkReceiveIgnoreEmptyLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
               this.txtReceiveTimeout = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
               this.txtReceiveEndTrigger = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtReceiveStartTrigger = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.txtReceiveOmitLines = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.cboReceiveRemoveCharacters = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
               this.lblReceiveTimeout = new System.Windows.Forms.Label();
               this.lblReceiveEndTrigger = new System.Windows.Forms.Label();
               this.lblReceiveRemoveCharacters = new System.Windows.Forms.Label();
               this.lblReceiveOmitLines = new System.Windows.Forms.Label();
               this.lblReceiveStartTrigger = new System.Windows.Forms.Label();
               this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
               this.button1 = new System.Windows.Forms.Button();
               this.imgButtons = new System.Windows.Forms.ImageList(this.components);
               this.fraDefaultReceiveDir = new System.Windows.Forms.GroupBox();
               this.cmdDefaultReceiveDir = new System.Windows.Forms.Button();
               this.imgSmall = new System.Windows.Forms.ImageList(this.components);
               this.txtDefaultReceiveAdditionalExt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultReceiveAdditionalExt = new System.Windows.Forms.Label();
               this.txtDefaultReceiveExt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultReceiveExt = new System.Windows.Forms.Label();
               this.txtDefaultReceiveDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultReceiveDir = new System.Windows.Forms.Label();
               this.fraDirDefaultSend = new System.Windows.Forms.GroupBox();
               this.cmdDefaultSendBrowseDir = new System.Windows.Forms.Button();
               this.txtDefaultSendAdditionalExt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultSendAdditionalExt = new System.Windows.Forms.Label();
               this.txtDefaultSendDefaultExt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultSendExt = new System.Windows.Forms.Label();
               this.txtDefaultSendDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
               this.lblDefaultSendDir = new System.Windows.Forms.Label();
               this.imgProjectTree = new System.Windows.Forms.ImageList(this.components);
               this.imgLarge = new System.Windows.Forms.ImageList(this.components);
               this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
               this.frmMachineConfiguration_Fill_Panel = new System.Windows.Forms.Panel();
               this.lblVersion = new System.Windows.Forms.Label();
               this.cmdOK = new System.Windows.Forms.Button();
               this.cmdExit = new System.Windows.Forms.Button();
               this.cmdHelp = new System.Windows.Forms.Button();
               this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
               this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
               this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
               this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
               this.helpProvider1 = new System.Windows.Forms.HelpProvider();
               this.portController1 = new SciCom.PortController();
               _frmMachineConfiguration_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
               _frmMachineConfiguration_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
               _frmMachineConfiguration_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
               _frmMachineConfiguration_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
               this.ultraTabPageControl1.SuspendLayout();
               this.fraInfo.SuspendLayout();
               this.fraSummart.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtControlName)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtMachineName)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtMachineFilename)).BeginInit();
               this.ultraTabPageControl2.SuspendLayout();
               this.fraAdvancedPortSettings.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.txtXOFFCharacter)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtXONCharacter)).BeginInit();
               this.fraFlowControlSettings.SuspendLayout();
               this.groupBox1.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.optHardwareHandShake)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.optFlowControlSettings)).BeginInit();
               this.fraPortSettings.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.cboDataBits)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboBaudRate)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboParity)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboStopBits)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboPorts)).BeginInit();
               this.ultraTabPageControl3.SuspendLayout();
               this.fraSendAdvancedSettings.SuspendLayout();
               this.fraSendSettings.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.cboSendCRLF)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendDelayBeforeEachLine)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendTimeout)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendEndOfFeed)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendStartOfFeed)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendBreakAfterRecChars)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendEndTrigger)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendStartTrigger)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendIgnoreLinesContaining)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboSendRemoveChars)).BeginInit();
               this.ultraTabPageControl4.SuspendLayout();
               this.fraReceiveAdvancedSettings.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveSendAtStartOfRecpetion)).BeginInit();
               this.fraReceivesettings.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.cboReceiveCRLF)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveTimeout)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveEndTrigger)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveStartTrigger)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveOmitLines)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboReceiveRemoveCharacters)).BeginInit();
               this.ultraTabPageControl5.SuspendLayout();
               this.fraDefaultReceiveDir.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveAdditionalExt)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveExt)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveDir)).BeginInit();
               this.fraDirDefaultSend.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendAdditionalExt)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendDefaultExt)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendDir)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
               this.frmMachineConfiguration_Fill_Panel.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
               this.ultraTabControl1.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
               ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
               this.SuspendLayout();
               // 
               // ultraTabPageControl1
               // 
               this.ultraTabPageControl1.Controls.Add(this.fraInfo);
               resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
               this.ultraTabPageControl1.Name = "ultraTabPageControl1";
               this.helpProvider1.SetShowHelp(this.ultraTabPageControl1, ((bool)(resources.GetObject("ultraTabPageControl1.ShowHelp"))));
               // 
               // fraInfo
               // 
               this.fraInfo.Controls.Add(this.fraSummart);
               this.fraInfo.Controls.Add(this.txtNotes);
               this.fraInfo.Controls.Add(this.txtControlName);
               this.fraInfo.Controls.Add(this.txtMachineName);
               this.fraInfo.Controls.Add(this.txtMachineFilename);
               this.fraInfo.Controls.Add(this.lblFilename);
               this.fraInfo.Controls.Add(this.lblNotes);
               this.fraInfo.Controls.Add(this.lblControlName);
               this.fraInfo.Controls.Add(this.lblMachineName);
               resources.ApplyResources(this.fraInfo, "fraInfo");
               this.fraInfo.Name = "fraInfo";
               this.helpProvider1.SetShowHelp(this.fraInfo, ((bool)(resources.GetObject("fraInfo.ShowHelp"))));
               this.fraInfo.TabStop = false;
               this.fraInfo.Tag = "1003";
               // 
               // fraSummart
               // 
               this.fraSummart.Controls.Add(this.lblParitySum);
               this.fraSummart.Controls.Add(this.lblStopSum);
               this.fraSummart.Controls.Add(this.lblDataSum);
               this.fraSummart.Controls.Add(this.lblBaudSum);
               this.fraSummart.Controls.Add(this.lblPortSum);
               this.fraSummart.Controls.Add(this.lblSummaryParity);
               this.fraSummart.Controls.Add(this.lblSummaryBaud);
               this.fraSummart.Controls.Add(this.lblSummaryDatabits);
               this.fraSummart.Controls.Add(this.lblSummaryPort);
               this.fraSummart.Controls.Add(this.lblSummaryStopBits);
               resources.ApplyResources(this.fraSummart, "fraSummart");
               this.fraSummart.Name = "fraSummart";
               this.helpProvider1.SetShowHelp(this.fraSummart, ((bool)(resources.GetObject("fraSummart.ShowHelp"))));
               this.fraSummart.TabStop = false;
               this.fraSummart.Tag = "1007";
               // 
               // lblParitySum
               // 
               resources.ApplyResources(this.lblParitySum, "lblParitySum");
               this.lblParitySum.Name = "lblParitySum";
               this.helpProvider1.SetShowHelp(this.lblParitySum, ((bool)(resources.GetObject("lblParitySum.ShowHelp"))));
               // 
               // lblStopSum
               // 
               resources.ApplyResources(this.lblStopSum, "lblStopSum");
               this.lblStopSum.Name = "lblStopSum";
               this.helpProvider1.SetShowHelp(this.lblStopSum, ((bool)(resources.GetObject("lblStopSum.ShowHelp"))));
               // 
               // lblDataSum
               // 
               resources.ApplyResources(this.lblDataSum, "lblDataSum");
               this.lblDataSum.Name = "lblDataSum";
               this.helpProvider1.SetShowHelp(this.lblDataSum, ((bool)(resources.GetObject("lblDataSum.ShowHelp"))));
               // 
               // lblBaudSum
               // 
               resources.ApplyResources(this.lblBaudSum, "lblBaudSum");
               this.lblBaudSum.Name = "lblBaudSum";
               this.helpProvider1.SetShowHelp(this.lblBaudSum, ((bool)(resources.GetObject("lblBaudSum.ShowHelp"))));
               // 
               // lblPortSum
               // 
               resources.ApplyResources(this.lblPortSum, "lblPortSum");
               this.lblPortSum.Name = "lblPortSum";
               this.helpProvider1.SetShowHelp(this.lblPortSum, ((bool)(resources.GetObject("lblPortSum.ShowHelp"))));
               // 
               // lblSummaryParity
               // 
               resources.ApplyResources(this.lblSummaryParity, "lblSummaryParity");
               this.lblSummaryParity.Name = "lblSummaryParity";
               this.helpProvider1.SetShowHelp(this.lblSummaryParity, ((bool)(resources.GetObject("lblSummaryParity.ShowHelp"))));
               this.lblSummaryParity.Tag = "1010";
               // 
               // lblSummaryBaud
               // 
               resources.ApplyResources(this.lblSummaryBaud, "lblSummaryBaud");
               this.lblSummaryBaud.Name = "lblSummaryBaud";
               this.helpProvider1.SetShowHelp(this.lblSummaryBaud, ((bool)(resources.GetObject("lblSummaryBaud.ShowHelp"))));
               this.lblSummaryBaud.Tag = "1009";
               // 
               // lblSummaryDatabits
               // 
               resources.ApplyResources(this.lblSummaryDatabits, "lblSummaryDatabits");
               this.lblSummaryDatabits.Name = "lblSummaryDatabits";
               this.helpProvider1.SetShowHelp(this.lblSummaryDatabits, ((bool)(resources.GetObject("lblSummaryDatabits.ShowHelp"))));
               this.lblSummaryDatabits.Tag = "1011";
               // 
               // lblSummaryPort
               // 
               resources.ApplyResources(this.lblSummaryPort, "lblSummaryPort");
               this.lblSummaryPort.Name = "lblSummaryPort";
               this.helpProvider1.SetShowHelp(this.lblSummaryPort, ((bool)(resources.GetObject("lblSummaryPort.ShowHelp"))));
               this.lblSummaryPort.Tag = "1008";
               // 
               // lblSummaryStopBits
               // 
               resources.ApplyResources(this.lblSummaryStopBits, "lblSummaryStopBits");
               this.lblSummaryStopBits.Name = "lblSummaryStopBits";
               this.helpProvider1.SetShowHelp(this.lblSummaryStopBits, ((bool)(resources.GetObject("lblSummaryStopBits.ShowHelp"))));
               this.lblSummaryStopBits.Tag = "1012";
               // 
               // txtNotes
               // 
               resources.ApplyResources(this.txtNotes, "txtNotes");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtNotes, "ASCII");
               this.txtNotes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtNotes.Multiline = true;
               this.txtNotes.Name = "txtNotes";
               this.txtNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
               this.helpProvider1.SetShowHelp(this.txtNotes, ((bool)(resources.GetObject("txtNotes.ShowHelp"))));
               // 
               // txtControlName
               // 
               resources.ApplyResources(this.txtControlName, "txtControlName");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtControlName, "ASCII");
               this.txtControlName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtControlName.Name = "txtControlName";
               this.helpProvider1.SetShowHelp(this.txtControlName, ((bool)(resources.GetObject("txtControlName.ShowHelp"))));
               this.txtControlName.Validated += new System.EventHandler(this.txtControlName_Validated);
               // 
               // txtMachineName
               // 
               resources.ApplyResources(this.txtMachineName, "txtMachineName");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtMachineName, "ASCII");
               this.txtMachineName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtMachineName.Name = "txtMachineName";
               this.helpProvider1.SetShowHelp(this.txtMachineName, ((bool)(resources.GetObject("txtMachineName.ShowHelp"))));
               this.txtMachineName.Validated += new System.EventHandler(this.txtMachineName_Validated);
               // 
               // txtMachineFilename
               // 
               appearance1.BackColor = System.Drawing.SystemColors.Control;
               this.txtMachineFilename.Appearance = appearance1;
               resources.ApplyResources(this.txtMachineFilename, "txtMachineFilename");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtMachineFilename, "ASCII");
               this.txtMachineFilename.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtMachineFilename.Name = "txtMachineFilename";
               this.txtMachineFilename.ReadOnly = true;
               this.helpProvider1.SetShowHelp(this.txtMachineFilename, ((bool)(resources.GetObject("txtMachineFilename.ShowHelp"))));
               // 
               // lblFilename
               // 
               resources.ApplyResources(this.lblFilename, "lblFilename");
               this.lblFilename.Name = "lblFilename";
               this.helpProvider1.SetShowHelp(this.lblFilename, ((bool)(resources.GetObject("lblFilename.ShowHelp"))));
               this.lblFilename.Tag = "1004";
               // 
               // lblNotes
               // 
               resources.ApplyResources(this.lblNotes, "lblNotes");
               this.lblNotes.Name = "lblNotes";
               this.helpProvider1.SetShowHelp(this.lblNotes, ((bool)(resources.GetObject("lblNotes.ShowHelp"))));
               this.lblNotes.Tag = "1006";
               // 
               // lblControlName
               // 
               resources.ApplyResources(this.lblControlName, "lblControlName");
               this.lblControlName.Name = "lblControlName";
               this.helpProvider1.SetShowHelp(this.lblControlName, ((bool)(resources.GetObject("lblControlName.ShowHelp"))));
               this.lblControlName.Tag = "1005";
               // 
               // lblMachineName
               // 
               resources.ApplyResources(this.lblMachineName, "lblMachineName");
               this.lblMachineName.Name = "lblMachineName";
               this.helpProvider1.SetShowHelp(this.lblMachineName, ((bool)(resources.GetObject("lblMachineName.ShowHelp"))));
               this.lblMachineName.Tag = "1016";
               // 
               // ultraTabPageControl2
               // 
               this.ultraTabPageControl2.Controls.Add(this.fraAdvancedPortSettings);
               this.ultraTabPageControl2.Controls.Add(this.fraFlowControlSettings);
               this.ultraTabPageControl2.Controls.Add(this.fraPortSettings);
               resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
               this.ultraTabPageControl2.Name = "ultraTabPageControl2";
               this.helpProvider1.SetShowHelp(this.ultraTabPageControl2, ((bool)(resources.GetObject("ultraTabPageControl2.ShowHelp"))));
               // 
               // fraAdvancedPortSettings
               // 
               this.fraAdvancedPortSettings.BackColor = System.Drawing.Color.Transparent;
               this.fraAdvancedPortSettings.Controls.Add(this.chkRTSState);
               this.fraAdvancedPortSettings.Controls.Add(this.chkDTRState);
               this.fraAdvancedPortSettings.Controls.Add(this.txtXOFFCharacter);
               this.fraAdvancedPortSettings.Controls.Add(this.txtXONCharacter);
               this.fraAdvancedPortSettings.Controls.Add(this.lblPortXOFFChar);
               this.fraAdvancedPortSettings.Controls.Add(this.lblPortXONChar);
               resources.ApplyResources(this.fraAdvancedPortSettings, "fraAdvancedPortSettings");
               this.fraAdvancedPortSettings.Name = "fraAdvancedPortSettings";
               this.helpProvider1.SetShowHelp(this.fraAdvancedPortSettings, ((bool)(resources.GetObject("fraAdvancedPortSettings.ShowHelp"))));
               this.fraAdvancedPortSettings.TabStop = false;
               this.fraAdvancedPortSettings.Tag = "1022";
               // 
               // chkRTSState
               // 
               this.chkRTSState.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkRTSState, "chkRTSState");
               this.chkRTSState.Name = "chkRTSState";
               this.helpProvider1.SetShowHelp(this.chkRTSState, ((bool)(resources.GetObject("chkRTSState.ShowHelp"))));
               this.chkRTSState.Tag = "1026";
               // 
               // chkDTRState
               // 
               this.chkDTRState.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkDTRState, "chkDTRState");
               this.chkDTRState.Name = "chkDTRState";
               this.helpProvider1.SetShowHelp(this.chkDTRState, ((bool)(resources.GetObject("chkDTRState.ShowHelp"))));
               this.chkDTRState.Tag = "1025";
               // 
               // txtXOFFCharacter
               // 
               resources.ApplyResources(this.txtXOFFCharacter, "txtXOFFCharacter");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtXOFFCharacter, "ASCII");
               this.txtXOFFCharacter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtXOFFCharacter.Name = "txtXOFFCharacter";
               this.helpProvider1.SetShowHelp(this.txtXOFFCharacter, ((bool)(resources.GetObject("txtXOFFCharacter.ShowHelp"))));
               // 
               // txtXONCharacter
               // 
               resources.ApplyResources(this.txtXONCharacter, "txtXONCharacter");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtXONCharacter, "ASCII");
               this.txtXONCharacter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtXONCharacter.Name = "txtXONCharacter";
               this.helpProvider1.SetShowHelp(this.txtXONCharacter, ((bool)(resources.GetObject("txtXONCharacter.ShowHelp"))));
               // 
               // lblPortXOFFChar
               // 
               resources.ApplyResources(this.lblPortXOFFChar, "lblPortXOFFChar");
               this.lblPortXOFFChar.Name = "lblPortXOFFChar";
               this.helpProvider1.SetShowHelp(this.lblPortXOFFChar, ((bool)(resources.GetObject("lblPortXOFFChar.ShowHelp"))));
               this.lblPortXOFFChar.Tag = "1024";
               // 
               // lblPortXONChar
               // 
               resources.ApplyResources(this.lblPortXONChar, "lblPortXONChar");
               this.lblPortXONChar.Name = "lblPortXONChar";
               this.helpProvider1.SetShowHelp(this.lblPortXONChar, ((bool)(resources.GetObject("lblPortXONChar.ShowHelp"))));
               this.lblPortXONChar.Tag = "1023";
               // 
               // fraFlowControlSettings
               // 
               this.fraFlowControlSettings.BackColor = System.Drawing.Color.Transparent;
               this.fraFlowControlSettings.Controls.Add(this.groupBox1);
               this.fraFlowControlSettings.Controls.Add(this.optFlowControlSettings);
               resources.ApplyResources(this.fraFlowControlSettings, "fraFlowControlSettings");
               this.fraFlowControlSettings.Name = "fraFlowControlSettings";
               this.helpProvider1.SetShowHelp(this.fraFlowControlSettings, ((bool)(resources.GetObject("fraFlowControlSettings.ShowHelp"))));
               this.fraFlowControlSettings.TabStop = false;
               this.fraFlowControlSettings.Tag = "1020";
               // 
               // groupBox1
               // 
               this.groupBox1.Controls.Add(this.optHardwareHandShake);
               resources.ApplyResources(this.groupBox1, "groupBox1");
               this.groupBox1.Name = "groupBox1";
               this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
               this.groupBox1.TabStop = false;
               this.groupBox1.Tag = "1021";
               // 
               // optHardwareHandShake
               // 
               this.optHardwareHandShake.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
               this.optHardwareHandShake.ItemAppearance = appearance2;
               resources.ApplyResources(this.optHardwareHandShake, "optHardwareHandShake");
               this.optHardwareHandShake.Name = "optHardwareHandShake";
               this.helpProvider1.SetShowHelp(this.optHardwareHandShake, ((bool)(resources.GetObject("optHardwareHandShake.ShowHelp"))));
               // 
               // optFlowControlSettings
               // 
               this.optFlowControlSettings.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
               this.optFlowControlSettings.ItemAppearance = appearance3;
               resources.ApplyResources(this.optFlowControlSettings, "optFlowControlSettings");
               this.optFlowControlSettings.Name = "optFlowControlSettings";
               this.helpProvider1.SetShowHelp(this.optFlowControlSettings, ((bool)(resources.GetObject("optFlowControlSettings.ShowHelp"))));
               this.optFlowControlSettings.ValueChanged += new System.EventHandler(this.optFlowControlSettings_ValueChanged);
               // 
               // fraPortSettings
               // 
               this.fraPortSettings.BackColor = System.Drawing.Color.Transparent;
               this.fraPortSettings.Controls.Add(this.cboDataBits);
               this.fraPortSettings.Controls.Add(this.cboBaudRate);
               this.fraPortSettings.Controls.Add(this.lblDataBits);
               this.fraPortSettings.Controls.Add(this.lblBaud);
               this.fraPortSettings.Controls.Add(this.cboParity);
               this.fraPortSettings.Controls.Add(this.cboStopBits);
               this.fraPortSettings.Controls.Add(this.cboPorts);
               this.fraPortSettings.Controls.Add(this.lblParity);
               this.fraPortSettings.Controls.Add(this.lblStopBits);
               this.fraPortSettings.Controls.Add(this.lblPorts);
               resources.ApplyResources(this.fraPortSettings, "fraPortSettings");
               this.fraPortSettings.Name = "fraPortSettings";
               this.helpProvider1.SetShowHelp(this.fraPortSettings, ((bool)(resources.GetObject("fraPortSettings.ShowHelp"))));
               this.fraPortSettings.TabStop = false;
               this.fraPortSettings.Tag = "1013";
               // 
               // cboDataBits
               // 
               resources.ApplyResources(this.cboDataBits, "cboDataBits");
               this.cboDataBits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboDataBits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboDataBits.Name = "cboDataBits";
               this.helpProvider1.SetShowHelp(this.cboDataBits, ((bool)(resources.GetObject("cboDataBits.ShowHelp"))));
               // 
               // cboBaudRate
               // 
               resources.ApplyResources(this.cboBaudRate, "cboBaudRate");
               this.cboBaudRate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboBaudRate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboBaudRate.Name = "cboBaudRate";
               this.helpProvider1.SetShowHelp(this.cboBaudRate, ((bool)(resources.GetObject("cboBaudRate.ShowHelp"))));
               // 
               // lblDataBits
               // 
               resources.ApplyResources(this.lblDataBits, "lblDataBits");
               this.lblDataBits.Name = "lblDataBits";
               this.helpProvider1.SetShowHelp(this.lblDataBits, ((bool)(resources.GetObject("lblDataBits.ShowHelp"))));
               this.lblDataBits.Tag = "1018";
               // 
               // lblBaud
               // 
               resources.ApplyResources(this.lblBaud, "lblBaud");
               this.lblBaud.Name = "lblBaud";
               this.helpProvider1.SetShowHelp(this.lblBaud, ((bool)(resources.GetObject("lblBaud.ShowHelp"))));
               this.lblBaud.Tag = "1015";
               // 
               // cboParity
               // 
               resources.ApplyResources(this.cboParity, "cboParity");
               this.cboParity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboParity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboParity.Name = "cboParity";
               this.helpProvider1.SetShowHelp(this.cboParity, ((bool)(resources.GetObject("cboParity.ShowHelp"))));
               // 
               // cboStopBits
               // 
               resources.ApplyResources(this.cboStopBits, "cboStopBits");
               this.cboStopBits.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboStopBits.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboStopBits.Name = "cboStopBits";
               this.helpProvider1.SetShowHelp(this.cboStopBits, ((bool)(resources.GetObject("cboStopBits.ShowHelp"))));
               // 
               // cboPorts
               // 
               resources.ApplyResources(this.cboPorts, "cboPorts");
               this.cboPorts.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboPorts.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboPorts.Name = "cboPorts";
               this.helpProvider1.SetShowHelp(this.cboPorts, ((bool)(resources.GetObject("cboPorts.ShowHelp"))));
               // 
               // lblParity
               // 
               resources.ApplyResources(this.lblParity, "lblParity");
               this.lblParity.Name = "lblParity";
               this.helpProvider1.SetShowHelp(this.lblParity, ((bool)(resources.GetObject("lblParity.ShowHelp"))));
               this.lblParity.Tag = "1019";
               // 
               // lblStopBits
               // 
               resources.ApplyResources(this.lblStopBits, "lblStopBits");
               this.lblStopBits.Name = "lblStopBits";
               this.helpProvider1.SetShowHelp(this.lblStopBits, ((bool)(resources.GetObject("lblStopBits.ShowHelp"))));
               this.lblStopBits.Tag = "1017";
               // 
               // lblPorts
               // 
               resources.ApplyResources(this.lblPorts, "lblPorts");
               this.lblPorts.Name = "lblPorts";
               this.helpProvider1.SetShowHelp(this.lblPorts, ((bool)(resources.GetObject("lblPorts.ShowHelp"))));
               this.lblPorts.Tag = "1014";
               // 
               // ultraTabPageControl3
               // 
               this.ultraTabPageControl3.Controls.Add(this.fraSendAdvancedSettings);
               this.ultraTabPageControl3.Controls.Add(this.fraSendSettings);
               resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
               this.ultraTabPageControl3.Name = "ultraTabPageControl3";
               this.helpProvider1.SetShowHelp(this.ultraTabPageControl3, ((bool)(resources.GetObject("ultraTabPageControl3.ShowHelp"))));
               // 
               // fraSendAdvancedSettings
               // 
               this.fraSendAdvancedSettings.Controls.Add(this.chkSendWaitForXOn);
               resources.ApplyResources(this.fraSendAdvancedSettings, "fraSendAdvancedSettings");
               this.fraSendAdvancedSettings.Name = "fraSendAdvancedSettings";
               this.helpProvider1.SetShowHelp(this.fraSendAdvancedSettings, ((bool)(resources.GetObject("fraSendAdvancedSettings.ShowHelp"))));
               this.fraSendAdvancedSettings.TabStop = false;
               this.fraSendAdvancedSettings.Tag = "1040";
               // 
               // chkSendWaitForXOn
               // 
               this.chkSendWaitForXOn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkSendWaitForXOn, "chkSendWaitForXOn");
               this.chkSendWaitForXOn.Name = "chkSendWaitForXOn";
               this.helpProvider1.SetShowHelp(this.chkSendWaitForXOn, ((bool)(resources.GetObject("chkSendWaitForXOn.ShowHelp"))));
               this.chkSendWaitForXOn.Tag = "1041";
               // 
               // fraSendSettings
               // 
               this.fraSendSettings.BackColor = System.Drawing.Color.Transparent;
               this.fraSendSettings.Controls.Add(this.lblSendCRLF);
               this.fraSendSettings.Controls.Add(this.cboSendCRLF);
               this.fraSendSettings.Controls.Add(this.txtSendDelayBeforeEachLine);
               this.fraSendSettings.Controls.Add(this.lblSendDelayBeforeEachLine);
               this.fraSendSettings.Controls.Add(this.txtSendTimeout);
               this.fraSendSettings.Controls.Add(this.lblSendTimeout);
               this.fraSendSettings.Controls.Add(this.txtSendEndOfFeed);
               this.fraSendSettings.Controls.Add(this.txtSendStartOfFeed);
               this.fraSendSettings.Controls.Add(this.lblSendAtEndOfFeed);
               this.fraSendSettings.Controls.Add(this.lblSendAtStartOfFeed);
               this.fraSendSettings.Controls.Add(this.chkSendReplaceTabsWithSpaces);
               this.fraSendSettings.Controls.Add(this.chkSendRemoveWhiteSpace);
               this.fraSendSettings.Controls.Add(this.txtSendBreakAfterRecChars);
               this.fraSendSettings.Controls.Add(this.txtSendEndTrigger);
               this.fraSendSettings.Controls.Add(this.txtSendStartTrigger);
               this.fraSendSettings.Controls.Add(this.txtSendIgnoreLinesContaining);
               this.fraSendSettings.Controls.Add(this.cboSendRemoveChars);
               this.fraSendSettings.Controls.Add(this.lblSendBreakAfterRecChar);
               this.fraSendSettings.Controls.Add(this.lblSendEndTrigger);
               this.fraSendSettings.Controls.Add(this.lblSendRemoveChars);
               this.fraSendSettings.Controls.Add(this.lblSendIgnoreLinesContaining);
               this.fraSendSettings.Controls.Add(this.lblSendStartTrigger);
               resources.ApplyResources(this.fraSendSettings, "fraSendSettings");
               this.fraSendSettings.Name = "fraSendSettings";
               this.helpProvider1.SetShowHelp(this.fraSendSettings, ((bool)(resources.GetObject("fraSendSettings.ShowHelp"))));
               this.fraSendSettings.TabStop = false;
               this.fraSendSettings.Tag = "1027";
               // 
               // lblSendCRLF
               // 
               resources.ApplyResources(this.lblSendCRLF, "lblSendCRLF");
               this.lblSendCRLF.Name = "lblSendCRLF";
               this.helpProvider1.SetShowHelp(this.lblSendCRLF, ((bool)(resources.GetObject("lblSendCRLF.ShowHelp"))));
               this.lblSendCRLF.Tag = "1028";
               // 
               // cboSendCRLF
               // 
               resources.ApplyResources(this.cboSendCRLF, "cboSendCRLF");
               this.cboSendCRLF.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.cboSendCRLF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboSendCRLF.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboSendCRLF.Name = "cboSendCRLF";
               this.helpProvider1.SetShowHelp(this.cboSendCRLF, ((bool)(resources.GetObject("cboSendCRLF.ShowHelp"))));
               // 
               // txtSendDelayBeforeEachLine
               // 
               this.txtSendDelayBeforeEachLine.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.txtSendDelayBeforeEachLine.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               resources.ApplyResources(this.txtSendDelayBeforeEachLine, "txtSendDelayBeforeEachLine");
               this.txtSendDelayBeforeEachLine.MinValue = 0;
               this.txtSendDelayBeforeEachLine.Name = "txtSendDelayBeforeEachLine";
               this.helpProvider1.SetShowHelp(this.txtSendDelayBeforeEachLine, ((bool)(resources.GetObject("txtSendDelayBeforeEachLine.ShowHelp"))));
               this.txtSendDelayBeforeEachLine.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
               // 
               // lblSendDelayBeforeEachLine
               // 
               resources.ApplyResources(this.lblSendDelayBeforeEachLine, "lblSendDelayBeforeEachLine");
               this.lblSendDelayBeforeEachLine.Name = "lblSendDelayBeforeEachLine";
               this.helpProvider1.SetShowHelp(this.lblSendDelayBeforeEachLine, ((bool)(resources.GetObject("lblSendDelayBeforeEachLine.ShowHelp"))));
               this.lblSendDelayBeforeEachLine.Tag = "1038";
               // 
               // txtSendTimeout
               // 
               this.txtSendTimeout.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.txtSendTimeout.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               resources.ApplyResources(this.txtSendTimeout, "txtSendTimeout");
               this.txtSendTimeout.MinValue = 0;
               this.txtSendTimeout.Name = "txtSendTimeout";
               this.helpProvider1.SetShowHelp(this.txtSendTimeout, ((bool)(resources.GetObject("txtSendTimeout.ShowHelp"))));
               this.txtSendTimeout.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
               // 
               // lblSendTimeout
               // 
               resources.ApplyResources(this.lblSendTimeout, "lblSendTimeout");
               this.lblSendTimeout.Name = "lblSendTimeout";
               this.helpProvider1.SetShowHelp(this.lblSendTimeout, ((bool)(resources.GetObject("lblSendTimeout.ShowHelp"))));
               this.lblSendTimeout.Tag = "1037";
               // 
               // txtSendEndOfFeed
               // 
               resources.ApplyResources(this.txtSendEndOfFeed, "txtSendEndOfFeed");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtSendEndOfFeed, "ASCII");
               this.txtSendEndOfFeed.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtSendEndOfFeed.Name = "txtSendEndOfFeed";
               this.helpProvider1.SetShowHelp(this.txtSendEndOfFeed, ((bool)(resources.GetObject("txtSendEndOfFeed.ShowHelp"))));
               // 
               // txtSendStartOfFeed
               // 
               resources.ApplyResources(this.txtSendStartOfFeed, "txtSendStartOfFeed");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtSendStartOfFeed, "ASCII");
               this.txtSendStartOfFeed.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtSendStartOfFeed.Name = "txtSendStartOfFeed";
               this.helpProvider1.SetShowHelp(this.txtSendStartOfFeed, ((bool)(resources.GetObject("txtSendStartOfFeed.ShowHelp"))));
               // 
               // lblSendAtEndOfFeed
               // 
               resources.ApplyResources(this.lblSendAtEndOfFeed, "lblSendAtEndOfFeed");
               this.lblSendAtEndOfFeed.Name = "lblSendAtEndOfFeed";
               this.helpProvider1.SetShowHelp(this.lblSendAtEndOfFeed, ((bool)(resources.GetObject("lblSendAtEndOfFeed.ShowHelp"))));
               this.lblSendAtEndOfFeed.Tag = "1032";
               // 
               // lblSendAtStartOfFeed
               // 
               resources.ApplyResources(this.lblSendAtStartOfFeed, "lblSendAtStartOfFeed");
               this.lblSendAtStartOfFeed.Name = "lblSendAtStartOfFeed";
               this.helpProvider1.SetShowHelp(this.lblSendAtStartOfFeed, ((bool)(resources.GetObject("lblSendAtStartOfFeed.ShowHelp"))));
               this.lblSendAtStartOfFeed.Tag = "1031";
               // 
               // chkSendReplaceTabsWithSpaces
               // 
               resources.ApplyResources(this.chkSendReplaceTabsWithSpaces, "chkSendReplaceTabsWithSpaces");
               this.chkSendReplaceTabsWithSpaces.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.chkSendReplaceTabsWithSpaces.Name = "chkSendReplaceTabsWithSpaces";
               this.helpProvider1.SetShowHelp(this.chkSendReplaceTabsWithSpaces, ((bool)(resources.GetObject("chkSendReplaceTabsWithSpaces.ShowHelp"))));
               this.chkSendReplaceTabsWithSpaces.Tag = "1039";
               // 
               // chkSendRemoveWhiteSpace
               // 
               this.chkSendRemoveWhiteSpace.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkSendRemoveWhiteSpace, "chkSendRemoveWhiteSpace");
               this.chkSendRemoveWhiteSpace.Name = "chkSendRemoveWhiteSpace";
               this.helpProvider1.SetShowHelp(this.chkSendRemoveWhiteSpace, ((bool)(resources.GetObject("chkSendRemoveWhiteSpace.ShowHelp"))));
               this.chkSendRemoveWhiteSpace.Tag = "1033";
               // 
               // txtSendBreakAfterRecChars
               // 
               this.txtSendBreakAfterRecChars.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.txtSendBreakAfterRecChars.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               resources.ApplyResources(this.txtSendBreakAfterRecChars, "txtSendBreakAfterRecChars");
               this.txtSendBreakAfterRecChars.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
               this.txtSendBreakAfterRecChars.MaskInput = "nnnnnnnnn";
               this.txtSendBreakAfterRecChars.MinValue = 0;
               this.txtSendBreakAfterRecChars.Name = "txtSendBreakAfterRecChars";
               this.txtSendBreakAfterRecChars.Nullable = true;
               this.txtSendBreakAfterRecChars.NullText = "0";
               this.helpProvider1.SetShowHelp(this.txtSendBreakAfterRecChars, ((bool)(resources.GetObject("txtSendBreakAfterRecChars.ShowHelp"))));
               this.txtSendBreakAfterRecChars.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
               // 
               // txtSendEndTrigger
               // 
               resources.ApplyResources(this.txtSendEndTrigger, "txtSendEndTrigger");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtSendEndTrigger, "ASCII");
               this.txtSendEndTrigger.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtSendEndTrigger.Name = "txtSendEndTrigger";
               this.helpProvider1.SetShowHelp(this.txtSendEndTrigger, ((bool)(resources.GetObject("txtSendEndTrigger.ShowHelp"))));
               // 
               // txtSendStartTrigger
               // 
               resources.ApplyResources(this.txtSendStartTrigger, "txtSendStartTrigger");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtSendStartTrigger, "ASCII");
               this.txtSendStartTrigger.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtSendStartTrigger.Name = "txtSendStartTrigger";
               this.helpProvider1.SetShowHelp(this.txtSendStartTrigger, ((bool)(resources.GetObject("txtSendStartTrigger.ShowHelp"))));
               // 
               // txtSendIgnoreLinesContaining
               // 
               resources.ApplyResources(this.txtSendIgnoreLinesContaining, "txtSendIgnoreLinesContaining");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtSendIgnoreLinesContaining, "ASCII");
               this.txtSendIgnoreLinesContaining.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtSendIgnoreLinesContaining.Name = "txtSendIgnoreLinesContaining";
               this.helpProvider1.SetShowHelp(this.txtSendIgnoreLinesContaining, ((bool)(resources.GetObject("txtSendIgnoreLinesContaining.ShowHelp"))));
               // 
               // cboSendRemoveChars
               // 
               resources.ApplyResources(this.cboSendRemoveChars, "cboSendRemoveChars");
               this.cboSendRemoveChars.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.cboSendRemoveChars.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboSendRemoveChars.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboSendRemoveChars.Name = "cboSendRemoveChars";
               this.helpProvider1.SetShowHelp(this.cboSendRemoveChars, ((bool)(resources.GetObject("cboSendRemoveChars.ShowHelp"))));
               // 
               // lblSendBreakAfterRecChar
               // 
               resources.ApplyResources(this.lblSendBreakAfterRecChar, "lblSendBreakAfterRecChar");
               this.lblSendBreakAfterRecChar.Name = "lblSendBreakAfterRecChar";
               this.helpProvider1.SetShowHelp(this.lblSendBreakAfterRecChar, ((bool)(resources.GetObject("lblSendBreakAfterRecChar.ShowHelp"))));
               this.lblSendBreakAfterRecChar.Tag = "1036";
               // 
               // lblSendEndTrigger
               // 
               resources.ApplyResources(this.lblSendEndTrigger, "lblSendEndTrigger");
               this.lblSendEndTrigger.Name = "lblSendEndTrigger";
               this.helpProvider1.SetShowHelp(this.lblSendEndTrigger, ((bool)(resources.GetObject("lblSendEndTrigger.ShowHelp"))));
               this.lblSendEndTrigger.Tag = "1035";
               // 
               // lblSendRemoveChars
               // 
               resources.ApplyResources(this.lblSendRemoveChars, "lblSendRemoveChars");
               this.lblSendRemoveChars.Name = "lblSendRemoveChars";
               this.helpProvider1.SetShowHelp(this.lblSendRemoveChars, ((bool)(resources.GetObject("lblSendRemoveChars.ShowHelp"))));
               this.lblSendRemoveChars.Tag = "1030";
               // 
               // lblSendIgnoreLinesContaining
               // 
               resources.ApplyResources(this.lblSendIgnoreLinesContaining, "lblSendIgnoreLinesContaining");
               this.lblSendIgnoreLinesContaining.Name = "lblSendIgnoreLinesContaining";
               this.helpProvider1.SetShowHelp(this.lblSendIgnoreLinesContaining, ((bool)(resources.GetObject("lblSendIgnoreLinesContaining.ShowHelp"))));
               this.lblSendIgnoreLinesContaining.Tag = "1029";
               // 
               // lblSendStartTrigger
               // 
               resources.ApplyResources(this.lblSendStartTrigger, "lblSendStartTrigger");
               this.lblSendStartTrigger.Name = "lblSendStartTrigger";
               this.helpProvider1.SetShowHelp(this.lblSendStartTrigger, ((bool)(resources.GetObject("lblSendStartTrigger.ShowHelp"))));
               this.lblSendStartTrigger.Tag = "1034";
               // 
               // ultraTabPageControl4
               // 
               this.ultraTabPageControl4.Controls.Add(this.fraReceiveAdvancedSettings);
               this.ultraTabPageControl4.Controls.Add(this.fraReceivesettings);
               resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
               this.ultraTabPageControl4.Name = "ultraTabPageControl4";
               this.helpProvider1.SetShowHelp(this.ultraTabPageControl4, ((bool)(resources.GetObject("ultraTabPageControl4.ShowHelp"))));
               // 
               // fraReceiveAdvancedSettings
               // 
               this.fraReceiveAdvancedSettings.Controls.Add(this.txtReceiveSendAtStartOfRecpetion);
               this.fraReceiveAdvancedSettings.Controls.Add(this.label3);
               this.fraReceiveAdvancedSettings.Controls.Add(this.chkReceiveSendXon);
               resources.ApplyResources(this.fraReceiveAdvancedSettings, "fraReceiveAdvancedSettings");
               this.fraReceiveAdvancedSettings.Name = "fraReceiveAdvancedSettings";
               this.helpProvider1.SetShowHelp(this.fraReceiveAdvancedSettings, ((bool)(resources.GetObject("fraReceiveAdvancedSettings.ShowHelp"))));
               this.fraReceiveAdvancedSettings.TabStop = false;
               this.fraReceiveAdvancedSettings.Tag = "1045";
               // 
               // txtReceiveSendAtStartOfRecpetion
               // 
               resources.ApplyResources(this.txtReceiveSendAtStartOfRecpetion, "txtReceiveSendAtStartOfRecpetion");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtReceiveSendAtStartOfRecpetion, "ASCII");
               this.txtReceiveSendAtStartOfRecpetion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtReceiveSendAtStartOfRecpetion.Name = "txtReceiveSendAtStartOfRecpetion";
               this.helpProvider1.SetShowHelp(this.txtReceiveSendAtStartOfRecpetion, ((bool)(resources.GetObject("txtReceiveSendAtStartOfRecpetion.ShowHelp"))));
               // 
               // label3
               // 
               resources.ApplyResources(this.label3, "label3");
               this.label3.Name = "label3";
               this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
               this.label3.Tag = "1047";
               // 
               // chkReceiveSendXon
               // 
               this.chkReceiveSendXon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkReceiveSendXon, "chkReceiveSendXon");
               this.chkReceiveSendXon.Name = "chkReceiveSendXon";
               this.helpProvider1.SetShowHelp(this.chkReceiveSendXon, ((bool)(resources.GetObject("chkReceiveSendXon.ShowHelp"))));
               this.chkReceiveSendXon.Tag = "1046";
               // 
               // fraReceivesettings
               // 
               this.fraReceivesettings.Controls.Add(this.cboReceiveCRLF);
               this.fraReceivesettings.Controls.Add(this.lblReceiveCRLF);
               this.fraReceivesettings.Controls.Add(this.chkReceiveIgnoreEmptyLines);
               this.fraReceivesettings.Controls.Add(this.txtReceiveTimeout);
               this.fraReceivesettings.Controls.Add(this.txtReceiveEndTrigger);
               this.fraReceivesettings.Controls.Add(this.txtReceiveStartTrigger);
               this.fraReceivesettings.Controls.Add(this.txtReceiveOmitLines);
               this.fraReceivesettings.Controls.Add(this.cboReceiveRemoveCharacters);
               this.fraReceivesettings.Controls.Add(this.lblReceiveTimeout);
               this.fraReceivesettings.Controls.Add(this.lblReceiveEndTrigger);
               this.fraReceivesettings.Controls.Add(this.lblReceiveRemoveCharacters);
               this.fraReceivesettings.Controls.Add(this.lblReceiveOmitLines);
               this.fraReceivesettings.Controls.Add(this.lblReceiveStartTrigger);
               resources.ApplyResources(this.fraReceivesettings, "fraReceivesettings");
               this.fraReceivesettings.Name = "fraReceivesettings";
               this.helpProvider1.SetShowHelp(this.fraReceivesettings, ((bool)(resources.GetObject("fraReceivesettings.ShowHelp"))));
               this.fraReceivesettings.TabStop = false;
               this.fraReceivesettings.Tag = "1042";
               // 
               // cboReceiveCRLF
               // 
               resources.ApplyResources(this.cboReceiveCRLF, "cboReceiveCRLF");
               this.cboReceiveCRLF.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.cboReceiveCRLF.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboReceiveCRLF.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboReceiveCRLF.Name = "cboReceiveCRLF";
               this.helpProvider1.SetShowHelp(this.cboReceiveCRLF, ((bool)(resources.GetObject("cboReceiveCRLF.ShowHelp"))));
               // 
               // lblReceiveCRLF
               // 
               resources.ApplyResources(this.lblReceiveCRLF, "lblReceiveCRLF");
               this.lblReceiveCRLF.Name = "lblReceiveCRLF";
               this.helpProvider1.SetShowHelp(this.lblReceiveCRLF, ((bool)(resources.GetObject("lblReceiveCRLF.ShowHelp"))));
               this.lblReceiveCRLF.Tag = "1028";
               // 
               // chkReceiveIgnoreEmptyLines
               // 
               this.chkReceiveIgnoreEmptyLines.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               resources.ApplyResources(this.chkReceiveIgnoreEmptyLines, "chkReceiveIgnoreEmptyLines");
               this.chkReceiveIgnoreEmptyLines.Name = "chkReceiveIgnoreEmptyLines";
               this.helpProvider1.SetShowHelp(this.chkReceiveIgnoreEmptyLines, ((bool)(resources.GetObject("chkReceiveIgnoreEmptyLines.ShowHelp"))));
               this.chkReceiveIgnoreEmptyLines.Tag = "1043";
               // 
               // txtReceiveTimeout
               // 
               this.txtReceiveTimeout.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.txtReceiveTimeout.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               resources.ApplyResources(this.txtReceiveTimeout, "txtReceiveTimeout");
               this.txtReceiveTimeout.MinValue = 0;
               this.txtReceiveTimeout.Name = "txtReceiveTimeout";
               this.helpProvider1.SetShowHelp(this.txtReceiveTimeout, ((bool)(resources.GetObject("txtReceiveTimeout.ShowHelp"))));
               this.txtReceiveTimeout.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
               // 
               // txtReceiveEndTrigger
               // 
               resources.ApplyResources(this.txtReceiveEndTrigger, "txtReceiveEndTrigger");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtReceiveEndTrigger, "ASCII");
               this.txtReceiveEndTrigger.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtReceiveEndTrigger.Name = "txtReceiveEndTrigger";
               this.helpProvider1.SetShowHelp(this.txtReceiveEndTrigger, ((bool)(resources.GetObject("txtReceiveEndTrigger.ShowHelp"))));
               // 
               // txtReceiveStartTrigger
               // 
               resources.ApplyResources(this.txtReceiveStartTrigger, "txtReceiveStartTrigger");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtReceiveStartTrigger, "ASCII");
               this.txtReceiveStartTrigger.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtReceiveStartTrigger.Name = "txtReceiveStartTrigger";
               this.helpProvider1.SetShowHelp(this.txtReceiveStartTrigger, ((bool)(resources.GetObject("txtReceiveStartTrigger.ShowHelp"))));
               // 
               // txtReceiveOmitLines
               // 
               resources.ApplyResources(this.txtReceiveOmitLines, "txtReceiveOmitLines");
               this.ultraToolbarsManager1.SetContextMenuUltra(this.txtReceiveOmitLines, "ASCII");
               this.txtReceiveOmitLines.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtReceiveOmitLines.Name = "txtReceiveOmitLines";
               this.helpProvider1.SetShowHelp(this.txtReceiveOmitLines, ((bool)(resources.GetObject("txtReceiveOmitLines.ShowHelp"))));
               // 
               // cboReceiveRemoveCharacters
               // 
               resources.ApplyResources(this.cboReceiveRemoveCharacters, "cboReceiveRemoveCharacters");
               this.cboReceiveRemoveCharacters.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               this.cboReceiveRemoveCharacters.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.cboReceiveRemoveCharacters.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
               this.cboReceiveRemoveCharacters.Name = "cboReceiveRemoveCharacters";
               this.helpProvider1.SetShowHelp(this.cboReceiveRemoveCharacters, ((bool)(resources.GetObject("cboReceiveRemoveCharacters.ShowHelp"))));
               // 
               // lblReceiveTimeout
               // 
               resources.ApplyResources(this.lblReceiveTimeout, "lblReceiveTimeout");
               this.lblReceiveTimeout.Name = "lblReceiveTimeout";
               this.helpProvider1.SetShowHelp(this.lblReceiveTimeout, ((bool)(resources.GetObject("lblReceiveTimeout.ShowHelp"))));
               this.lblReceiveTimeout.Tag = "1044";
               // 
               // lblReceiveEndTrigger
               // 
               resources.ApplyResources(this.lblReceiveEndTrigger, "lblReceiveEndTrigger");
               this.lblReceiveEndTrigger.Name = "lblReceiveEndTrigger";
               this.helpProvider1.SetShowHelp(this.lblReceiveEndTrigger, ((bool)(resources.GetObject("lblReceiveEndTrigger.ShowHelp"))));
               this.lblReceiveEndTrigger.Tag = "1035";
               // 
               // lblReceiveRemoveCharacters
               // 
               resources.ApplyResources(this.lblReceiveRemoveCharacters, "lblReceiveRemoveCharacters");
               this.lblReceiveRemoveCharacters.Name = "lblReceiveRemoveCharacters";
               this.helpProvider1.SetShowHelp(this.lblReceiveRemoveCharacters, ((bool)(resources.GetObject("lblReceiveRemoveCharacters.ShowHelp"))));
               this.lblReceiveRemoveCharacters.Tag = "1030";
               // 
               // lblReceiveOmitLines
               // 
               resources.ApplyResources(this.lblReceiveOmitLines, "lblReceiveOmitLines");
               this.lblReceiveOmitLines.Name = "lblReceiveOmitLines";
               this.helpProvider1.SetShowHelp(this.lblReceiveOmitLines, ((bool)(resources.GetObject("lblReceiveOmitLines.ShowHelp"))));
               this.lblReceiveOmitLines.Tag = "1029";
               // 
               // lblReceiveStartTrigger
               // 
               resources.ApplyResources(this.lblReceiveStartTrigger, "lblReceiveStartTrigger");
               this.lblReceiveStartTrigger.Name = "lblReceiveStartTrigger";
               this.helpProvider1.SetShowHelp(this.lblReceiveStartTrigger, ((bool)(resources.GetObject("lblReceiveStartTrigger.ShowHelp"))));
               this.lblReceiveStartTrigger.Tag = "1034";
               // 
               // ultraTabPageControl5
               // 
               this.ultraTabPageControl5.Controls.Add(this.button1);
               this.ultraTabPageControl5.Controls.Add(this.fraDefaultReceiveDir);
               this.ultraTabPageControl5.Controls.Add(this.fraDirDefaultSend);
               resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
               this.ultraTabPageControl5.Name = "ultraTabPageControl5";
               this.helpProvider1.SetShowHelp(this.ultraTabPageControl5, ((bool)(resources.GetObject("ultraTabPageControl5.ShowHelp"))));
               // 
               // button1
               // 
               resources.ApplyResources(this.button1, "button1");
               this.button1.BackColor = System.Drawing.Color.Transparent;
               this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.button1.ForeColor = System.Drawing.SystemColors.Control;
               this.button1.ImageList = this.imgButtons;
               this.button1.Name = "button1";
               this.helpProvider1.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
               this.button1.UseVisualStyleBackColor = false;
               // 
               // imgButtons
               // 
               this.imgButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtons.ImageStream")));
               this.imgButtons.TransparentColor = System.Drawing.Color.Silver;
               this.imgButtons.Images.SetKeyName(0, "");
               this.imgButtons.Images.SetKeyName(1, "");
               this.imgButtons.Images.SetKeyName(2, "");
               this.imgButtons.Images.SetKeyName(3, "");
               this.imgButtons.Images.SetKeyName(4, "");
               this.imgButtons.Images.SetKeyName(5, "");
               this.imgButtons.Images.SetKeyName(6, "");
               this.imgButtons.Images.SetKeyName(7, "");
               // 
               // fraDefaultReceiveDir
               // 
               this.fraDefaultReceiveDir.Controls.Add(this.cmdDefaultReceiveDir);
               this.fraDefaultReceiveDir.Controls.Add(this.txtDefaultReceiveAdditionalExt);
               this.fraDefaultReceiveDir.Controls.Add(this.lblDefaultReceiveAdditionalExt);
               this.fraDefaultReceiveDir.Controls.Add(this.txtDefaultReceiveExt);
               this.fraDefaultReceiveDir.Controls.Add(this.lblDefaultReceiveExt);
               this.fraDefaultReceiveDir.Controls.Add(this.txtDefaultReceiveDir);
               this.fraDefaultReceiveDir.Controls.Add(this.lblDefaultReceiveDir);
               resources.ApplyResources(this.fraDefaultReceiveDir, "fraDefaultReceiveDir");
               this.fraDefaultReceiveDir.Name = "fraDefaultReceiveDir";
               this.helpProvider1.SetShowHelp(this.fraDefaultReceiveDir, ((bool)(resources.GetObject("fraDefaultReceiveDir.ShowHelp"))));
               this.fraDefaultReceiveDir.TabStop = false;
               // 
               // cmdDefaultReceiveDir
               // 
               resources.ApplyResources(this.cmdDefaultReceiveDir, "cmdDefaultReceiveDir");
               this.cmdDefaultReceiveDir.ImageList = this.imgSmall;
               this.cmdDefaultReceiveDir.Name = "cmdDefaultReceiveDir";
               this.helpProvider1.SetShowHelp(this.cmdDefaultReceiveDir, ((bool)(resources.GetObject("cmdDefaultReceiveDir.ShowHelp"))));
               this.cmdDefaultReceiveDir.Click += new System.EventHandler(this.cmdDefaultReceiveDir_Click);
               // 
               // imgSmall
               // 
               this.imgSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmall.ImageStream")));
               this.imgSmall.TransparentColor = System.Drawing.Color.Silver;
               this.imgSmall.Images.SetKeyName(0, "");
               this.imgSmall.Images.SetKeyName(1, "");
               this.imgSmall.Images.SetKeyName(2, "");
               this.imgSmall.Images.SetKeyName(3, "");
               this.imgSmall.Images.SetKeyName(4, "");
               this.imgSmall.Images.SetKeyName(5, "");
               this.imgSmall.Images.SetKeyName(6, "");
               this.imgSmall.Images.SetKeyName(7, "");
               this.imgSmall.Images.SetKeyName(8, "");
               this.imgSmall.Images.SetKeyName(9, "");
               this.imgSmall.Images.SetKeyName(10, "");
               this.imgSmall.Images.SetKeyName(11, "");
               this.imgSmall.Images.SetKeyName(12, "");
               this.imgSmall.Images.SetKeyName(13, "");
               this.imgSmall.Images.SetKeyName(14, "");
               this.imgSmall.Images.SetKeyName(15, "");
               this.imgSmall.Images.SetKeyName(16, "");
               this.imgSmall.Images.SetKeyName(17, "");
               this.imgSmall.Images.SetKeyName(18, "");
               this.imgSmall.Images.SetKeyName(19, "");
               this.imgSmall.Images.SetKeyName(20, "");
               this.imgSmall.Images.SetKeyName(21, "");
               this.imgSmall.Images.SetKeyName(22, "");
               this.imgSmall.Images.SetKeyName(23, "");
               this.imgSmall.Images.SetKeyName(24, "");
               // 
               // txtDefaultReceiveAdditionalExt
               // 
               resources.ApplyResources(this.txtDefaultReceiveAdditionalExt, "txtDefaultReceiveAdditionalExt");
               this.txtDefaultReceiveAdditionalExt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultReceiveAdditionalExt.Name = "txtDefaultReceiveAdditionalExt";
               this.helpProvider1.SetShowHelp(this.txtDefaultReceiveAdditionalExt, ((bool)(resources.GetObject("txtDefaultReceiveAdditionalExt.ShowHelp"))));
               // 
               // lblDefaultReceiveAdditionalExt
               // 
               resources.ApplyResources(this.lblDefaultReceiveAdditionalExt, "lblDefaultReceiveAdditionalExt");
               this.lblDefaultReceiveAdditionalExt.Name = "lblDefaultReceiveAdditionalExt";
               this.helpProvider1.SetShowHelp(this.lblDefaultReceiveAdditionalExt, ((bool)(resources.GetObject("lblDefaultReceiveAdditionalExt.ShowHelp"))));
               // 
               // txtDefaultReceiveExt
               // 
               resources.ApplyResources(this.txtDefaultReceiveExt, "txtDefaultReceiveExt");
               this.txtDefaultReceiveExt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultReceiveExt.Name = "txtDefaultReceiveExt";
               this.helpProvider1.SetShowHelp(this.txtDefaultReceiveExt, ((bool)(resources.GetObject("txtDefaultReceiveExt.ShowHelp"))));
               // 
               // lblDefaultReceiveExt
               // 
               resources.ApplyResources(this.lblDefaultReceiveExt, "lblDefaultReceiveExt");
               this.lblDefaultReceiveExt.Name = "lblDefaultReceiveExt";
               this.helpProvider1.SetShowHelp(this.lblDefaultReceiveExt, ((bool)(resources.GetObject("lblDefaultReceiveExt.ShowHelp"))));
               // 
               // txtDefaultReceiveDir
               // 
               resources.ApplyResources(this.txtDefaultReceiveDir, "txtDefaultReceiveDir");
               this.txtDefaultReceiveDir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultReceiveDir.Name = "txtDefaultReceiveDir";
               this.helpProvider1.SetShowHelp(this.txtDefaultReceiveDir, ((bool)(resources.GetObject("txtDefaultReceiveDir.ShowHelp"))));
               // 
               // lblDefaultReceiveDir
               // 
               resources.ApplyResources(this.lblDefaultReceiveDir, "lblDefaultReceiveDir");
               this.lblDefaultReceiveDir.Name = "lblDefaultReceiveDir";
               this.helpProvider1.SetShowHelp(this.lblDefaultReceiveDir, ((bool)(resources.GetObject("lblDefaultReceiveDir.ShowHelp"))));
               // 
               // fraDirDefaultSend
               // 
               this.fraDirDefaultSend.Controls.Add(this.cmdDefaultSendBrowseDir);
               this.fraDirDefaultSend.Controls.Add(this.txtDefaultSendAdditionalExt);
               this.fraDirDefaultSend.Controls.Add(this.lblDefaultSendAdditionalExt);
               this.fraDirDefaultSend.Controls.Add(this.txtDefaultSendDefaultExt);
               this.fraDirDefaultSend.Controls.Add(this.lblDefaultSendExt);
               this.fraDirDefaultSend.Controls.Add(this.txtDefaultSendDir);
               this.fraDirDefaultSend.Controls.Add(this.lblDefaultSendDir);
               resources.ApplyResources(this.fraDirDefaultSend, "fraDirDefaultSend");
               this.fraDirDefaultSend.Name = "fraDirDefaultSend";
               this.helpProvider1.SetShowHelp(this.fraDirDefaultSend, ((bool)(resources.GetObject("fraDirDefaultSend.ShowHelp"))));
               this.fraDirDefaultSend.TabStop = false;
               // 
               // cmdDefaultSendBrowseDir
               // 
               resources.ApplyResources(this.cmdDefaultSendBrowseDir, "cmdDefaultSendBrowseDir");
               this.cmdDefaultSendBrowseDir.ImageList = this.imgSmall;
               this.cmdDefaultSendBrowseDir.Name = "cmdDefaultSendBrowseDir";
               this.helpProvider1.SetShowHelp(this.cmdDefaultSendBrowseDir, ((bool)(resources.GetObject("cmdDefaultSendBrowseDir.ShowHelp"))));
               this.cmdDefaultSendBrowseDir.Click += new System.EventHandler(this.cmdDefaultSendBrowseDir_Click);
               // 
               // txtDefaultSendAdditionalExt
               // 
               resources.ApplyResources(this.txtDefaultSendAdditionalExt, "txtDefaultSendAdditionalExt");
               this.txtDefaultSendAdditionalExt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultSendAdditionalExt.Name = "txtDefaultSendAdditionalExt";
               this.helpProvider1.SetShowHelp(this.txtDefaultSendAdditionalExt, ((bool)(resources.GetObject("txtDefaultSendAdditionalExt.ShowHelp"))));
               // 
               // lblDefaultSendAdditionalExt
               // 
               resources.ApplyResources(this.lblDefaultSendAdditionalExt, "lblDefaultSendAdditionalExt");
               this.lblDefaultSendAdditionalExt.Name = "lblDefaultSendAdditionalExt";
               this.helpProvider1.SetShowHelp(this.lblDefaultSendAdditionalExt, ((bool)(resources.GetObject("lblDefaultSendAdditionalExt.ShowHelp"))));
               // 
               // txtDefaultSendDefaultExt
               // 
               resources.ApplyResources(this.txtDefaultSendDefaultExt, "txtDefaultSendDefaultExt");
               this.txtDefaultSendDefaultExt.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultSendDefaultExt.Name = "txtDefaultSendDefaultExt";
               this.helpProvider1.SetShowHelp(this.txtDefaultSendDefaultExt, ((bool)(resources.GetObject("txtDefaultSendDefaultExt.ShowHelp"))));
               // 
               // lblDefaultSendExt
               // 
               resources.ApplyResources(this.lblDefaultSendExt, "lblDefaultSendExt");
               this.lblDefaultSendExt.Name = "lblDefaultSendExt";
               this.helpProvider1.SetShowHelp(this.lblDefaultSendExt, ((bool)(resources.GetObject("lblDefaultSendExt.ShowHelp"))));
               // 
               // txtDefaultSendDir
               // 
               resources.ApplyResources(this.txtDefaultSendDir, "txtDefaultSendDir");
               this.txtDefaultSendDir.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
               this.txtDefaultSendDir.Name = "txtDefaultSendDir";
               this.helpProvider1.SetShowHelp(this.txtDefaultSendDir, ((bool)(resources.GetObject("txtDefaultSendDir.ShowHelp"))));
               // 
               // lblDefaultSendDir
               // 
               resources.ApplyResources(this.lblDefaultSendDir, "lblDefaultSendDir");
               this.lblDefaultSendDir.Name = "lblDefaultSendDir";
               this.helpProvider1.SetShowHelp(this.lblDefaultSendDir, ((bool)(resources.GetObject("lblDefaultSendDir.ShowHelp"))));
               // 
               // imgProjectTree
               // 
               this.imgProjectTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgProjectTree.ImageStream")));
               this.imgProjectTree.TransparentColor = System.Drawing.Color.Silver;
               this.imgProjectTree.Images.SetKeyName(0, "");
               this.imgProjectTree.Images.SetKeyName(1, "");
               this.imgProjectTree.Images.SetKeyName(2, "");
               this.imgProjectTree.Images.SetKeyName(3, "");
               this.imgProjectTree.Images.SetKeyName(4, "");
               this.imgProjectTree.Images.SetKeyName(5, "");
               this.imgProjectTree.Images.SetKeyName(6, "");
               // 
               // imgLarge
               // 
               this.imgLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLarge.ImageStream")));
               this.imgLarge.TransparentColor = System.Drawing.Color.Silver;
               this.imgLarge.Images.SetKeyName(0, "");
               this.imgLarge.Images.SetKeyName(1, "");
               this.imgLarge.Images.SetKeyName(2, "");
               this.imgLarge.Images.SetKeyName(3, "");
               this.imgLarge.Images.SetKeyName(4, "");
               this.imgLarge.Images.SetKeyName(5, "");
               this.imgLarge.Images.SetKeyName(6, "");
               this.imgLarge.Images.SetKeyName(7, "");
               this.imgLarge.Images.SetKeyName(8, "");
               this.imgLarge.Images.SetKeyName(9, "");
               this.imgLarge.Images.SetKeyName(10, "");
               this.imgLarge.Images.SetKeyName(11, "");
               this.imgLarge.Images.SetKeyName(12, "");
               this.imgLarge.Images.SetKeyName(13, "");
               this.imgLarge.Images.SetKeyName(14, "");
               this.imgLarge.Images.SetKeyName(15, "");
               this.imgLarge.Images.SetKeyName(16, "");
               this.imgLarge.Images.SetKeyName(17, "");
               this.imgLarge.Images.SetKeyName(18, "");
               this.imgLarge.Images.SetKeyName(19, "");
               this.imgLarge.Images.SetKeyName(20, "");
               this.imgLarge.Images.SetKeyName(21, "");
               this.imgLarge.Images.SetKeyName(22, "");
               this.imgLarge.Images.SetKeyName(23, "");
               this.imgLarge.Images.SetKeyName(24, "");
               // 
               // ultraToolbarsManager1
               // 
               this.ultraToolbarsManager1.DesignerFlags = 1;
               this.ultraToolbarsManager1.DockWithinContainer = this;
               this.ultraToolbarsManager1.FloatingToolbarFadeDelay = 5;
               this.ultraToolbarsManager1.ImageListLarge = this.imgLarge;
               this.ultraToolbarsManager1.ImageListSmall = this.imgSmall;
               this.ultraToolbarsManager1.ImageSizeLarge = new System.Drawing.Size(24, 24);
               this.ultraToolbarsManager1.ImageTransparentColor = System.Drawing.Color.Silver;
               this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.SlideOrFade;
               this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
               this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
               ultraToolbar1.DockedColumn = 0;
               ultraToolbar1.DockedRow = 1;
               ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
               ultraToolbar1.ShowInToolbarList = false;
               resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
               ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
               ultraToolbar2.DockedColumn = 0;
               ultraToolbar2.DockedRow = 1;
               ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
               ultraToolbar2.ShowInToolbarList = false;
               resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
               ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
               ultraToolbar2.Visible = false;
               ultraToolbar3.DockedColumn = 0;
               ultraToolbar3.DockedRow = 0;
               ultraToolbar3.FloatingLocation = new System.Drawing.Point(32, 193);
               ultraToolbar3.FloatingSize = new System.Drawing.Size(100, 22);
               ultraToolbar3.IsMainMenuBar = true;
               ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
               resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
               ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            popupMenuTool3});
               this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3});
               appearance4.Image = 0;
               buttonTool7.SharedProps.AppearancesLarge.Appearance = appearance4;
               appearance5.Image = 2;
               buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance5;
               buttonTool7.SharedProps.Caption = resources.GetString("resource.Caption");
               buttonTool7.SharedProps.Category = resources.GetString("resource.Category");
               appearance6.Image = 5;
               buttonTool8.SharedProps.AppearancesLarge.Appearance = appearance6;
               appearance7.Image = 3;
               buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance7;
               buttonTool8.SharedProps.Caption = resources.GetString("resource.Caption1");
               buttonTool8.SharedProps.Category = resources.GetString("resource.Category1");
               appearance8.Image = 2;
               buttonTool9.SharedProps.AppearancesLarge.Appearance = appearance8;
               appearance9.Image = 17;
               buttonTool9.SharedProps.AppearancesSmall.Appearance = appearance9;
               buttonTool9.SharedProps.Caption = resources.GetString("resource.Caption2");
               buttonTool9.SharedProps.Category = resources.GetString("resource.Category2");
               appearance10.Image = 15;
               buttonTool10.SharedProps.AppearancesLarge.Appearance = appearance10;
               appearance11.Image = 16;
               buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance11;
               buttonTool10.SharedProps.Caption = resources.GetString("resource.Caption3");
               buttonTool10.SharedProps.Category = resources.GetString("resource.Category3");
               appearance12.Image = 16;
               buttonTool11.SharedProps.AppearancesLarge.Appearance = appearance12;
               appearance13.Image = 14;
               buttonTool11.SharedProps.AppearancesSmall.Appearance = appearance13;
               buttonTool11.SharedProps.Caption = resources.GetString("resource.Caption4");
               buttonTool11.SharedProps.Category = resources.GetString("resource.Category4");
               appearance14.Image = 19;
               buttonTool12.SharedProps.AppearancesLarge.Appearance = appearance14;
               appearance15.Image = 19;
               buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance15;
               buttonTool12.SharedProps.Caption = resources.GetString("resource.Caption5");
               buttonTool12.SharedProps.Category = resources.GetString("resource.Category5");
               appearance16.Image = 12;
               comboBoxTool1.SharedProps.AppearancesLarge.Appearance = appearance16;
               appearance17.Image = 11;
               comboBoxTool1.SharedProps.AppearancesSmall.Appearance = appearance17;
               comboBoxTool1.SharedProps.Caption = resources.GetString("resource.Caption6");
               comboBoxTool1.SharedProps.Category = resources.GetString("resource.Category6");
               valueList1.DropDownListMinWidth = 0;
               valueList1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
               comboBoxTool1.ValueList = valueList1;
               popupMenuTool4.SharedProps.Caption = resources.GetString("resource.Caption7");
               popupMenuTool4.SharedProps.Category = resources.GetString("resource.Category7");
               buttonTool13.InstanceProps.IsFirstInGroup = true;
               buttonTool14.InstanceProps.IsFirstInGroup = true;
               buttonTool18.InstanceProps.IsFirstInGroup = true;
               buttonTool19.InstanceProps.IsFirstInGroup = true;
               popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52});
               appearance18.Image = 24;
               buttonTool53.SharedProps.AppearancesLarge.Appearance = appearance18;
               appearance19.Image = 24;
               buttonTool53.SharedProps.AppearancesSmall.Appearance = appearance19;
               buttonTool53.SharedProps.Caption = resources.GetString("resource.Caption8");
               buttonTool53.SharedProps.Category = resources.GetString("resource.Category8");
               appearance20.Image = 21;
               buttonTool54.SharedProps.AppearancesLarge.Appearance = appearance20;
               appearance21.Image = 23;
               buttonTool54.SharedProps.AppearancesSmall.Appearance = appearance21;
               buttonTool54.SharedProps.Caption = resources.GetString("resource.Caption9");
               buttonTool54.SharedProps.Category = resources.GetString("resource.Category9");
               appearance22.Image = 23;
               buttonTool55.SharedProps.AppearancesLarge.Appearance = appearance22;
               appearance23.Image = 1;
               buttonTool55.SharedProps.AppearancesSmall.Appearance = appearance23;
               buttonTool55.SharedProps.Caption = resources.GetString("resource.Caption10");
               buttonTool55.SharedProps.Category = resources.GetString("resource.Category10");
               appearance24.Image = 22;
               buttonTool56.SharedProps.AppearancesLarge.Appearance = appearance24;
               appearance25.Image = 21;
               buttonTool56.SharedProps.AppearancesSmall.Appearance = appearance25;
               buttonTool56.SharedProps.Caption = resources.GetString("resource.Caption11");
               buttonTool56.SharedProps.Category = resources.GetString("resource.Category11");
               appearance26.Image = 16;
               buttonTool57.SharedProps.AppearancesLarge.Appearance = appearance26;
               appearance27.Image = 14;
               buttonTool57.SharedProps.AppearancesSmall.Appearance = appearance27;
               buttonTool57.SharedProps.Caption = resources.GetString("resource.Caption12");
               buttonTool57.SharedProps.Category = resources.GetString("resource.Category12");
               buttonTool58.SharedProps.Caption = resources.GetString("resource.Caption13");
               buttonTool58.SharedProps.Category = resources.GetString("resource.Category13");
               buttonTool59.SharedProps.Caption = resources.GetString("resource.Caption14");
               buttonTool59.SharedProps.Category = resources.GetString("resource.Category14");
               buttonTool60.SharedProps.Caption = resources.GetString("resource.Caption15");
               buttonTool60.SharedProps.Category = resources.GetString("resource.Category15");
               buttonTool61.SharedProps.Caption = resources.GetString("resource.Caption16");
               buttonTool61.SharedProps.Category = resources.GetString("resource.Category16");
               buttonTool62.SharedProps.Caption = resources.GetString("resource.Caption17");
               buttonTool62.SharedProps.Category = resources.GetString("resource.Category17");
               buttonTool63.SharedProps.Caption = resources.GetString("resource.Caption18");
               buttonTool63.SharedProps.Category = resources.GetString("resource.Category18");
               buttonTool64.SharedProps.Caption = resources.GetString("resource.Caption19");
               buttonTool64.SharedProps.Category = resources.GetString("resource.Category19");
               buttonTool65.SharedProps.Caption = resources.GetString("resource.Caption20");
               buttonTool65.SharedProps.Category = resources.GetString("resource.Category20");
               buttonTool66.SharedProps.Caption = resources.GetString("resource.Caption21");
               buttonTool66.SharedProps.Category = resources.GetString("resource.Category21");
               buttonTool67.SharedProps.Caption = resources.GetString("resource.Caption22");
               buttonTool67.SharedProps.Category = resources.GetString("resource.Category22");
               buttonTool68.SharedProps.Caption = resources.GetString("resource.Caption23");
               buttonTool68.SharedProps.Category = resources.GetString("resource.Category23");
               buttonTool69.SharedProps.Caption = resources.GetString("resource.Caption24");
               buttonTool69.SharedProps.Category = resources.GetString("resource.Category24");
               buttonTool70.SharedProps.Caption = resources.GetString("resource.Caption25");
               buttonTool70.SharedProps.Category = resources.GetString("resource.Category25");
               buttonTool71.SharedProps.Caption = resources.GetString("resource.Caption26");
               buttonTool71.SharedProps.Category = resources.GetString("resource.Category26");
               buttonTool72.SharedProps.Caption = resources.GetString("resource.Caption27");
               buttonTool72.SharedProps.Category = resources.GetString("resource.Category27");
               buttonTool73.SharedProps.Caption = resources.GetString("resource.Caption28");
               buttonTool73.SharedProps.Category = resources.GetString("resource.Category28");
               buttonTool74.SharedProps.Caption = resources.GetString("resource.Caption29");
               buttonTool74.SharedProps.Category = resources.GetString("resource.Category29");
               buttonTool75.SharedProps.Caption = resources.GetString("resource.Caption30");
               buttonTool75.SharedProps.Category = resources.GetString("resource.Category30");
               buttonTool76.SharedProps.Caption = resources.GetString("resource.Caption31");
               buttonTool76.SharedProps.Category = resources.GetString("resource.Category31");
               buttonTool77.SharedProps.Caption = resources.GetString("resource.Caption32");
               buttonTool77.SharedProps.Category = resources.GetString("resource.Category32");
               buttonTool78.SharedProps.Caption = resources.GetString("resource.Caption33");
               buttonTool78.SharedProps.Category = resources.GetString("resource.Category33");
               buttonTool79.SharedProps.Caption = resources.GetString("resource.Caption34");
               buttonTool79.SharedProps.Category = resources.GetString("resource.Category34");
               buttonTool80.SharedProps.Caption = resources.GetString("resource.Caption35");
               buttonTool80.SharedProps.Category = resources.GetString("resource.Category35");
               buttonTool81.SharedProps.Caption = resources.GetString("resource.Caption36");
               buttonTool81.SharedProps.Category = resources.GetString("resource.Category36");
               buttonTool82.SharedProps.Caption = resources.GetString("resource.Caption37");
               buttonTool82.SharedProps.Category = resources.GetString("resource.Category37");
               buttonTool83.SharedProps.Caption = resources.GetString("resource.Caption38");
               buttonTool83.SharedProps.Category = resources.GetString("resource.Category38");
               buttonTool84.SharedProps.Caption = resources.GetString("resource.Caption39");
               buttonTool84.SharedProps.Category = resources.GetString("resource.Category39");
               buttonTool85.SharedProps.Caption = resources.GetString("resource.Caption40");
               buttonTool85.SharedProps.Category = resources.GetString("resource.Category40");
               buttonTool86.SharedProps.Caption = resources.GetString("resource.Caption41");
               buttonTool86.SharedProps.Category = resources.GetString("resource.Category41");
               buttonTool87.SharedProps.Caption = resources.GetString("resource.Caption42");
               buttonTool87.SharedProps.Category = resources.GetString("resource.Category42");
               buttonTool88.SharedProps.Caption = resources.GetString("resource.Caption43");
               buttonTool88.SharedProps.Category = resources.GetString("resource.Category43");
               buttonTool89.SharedProps.Caption = resources.GetString("resource.Caption44");
               buttonTool89.SharedProps.Category = resources.GetString("resource.Category44");
               buttonTool90.SharedProps.Caption = resources.GetString("resource.Caption45");
               buttonTool90.SharedProps.Category = resources.GetString("resource.Category45");
               buttonTool91.SharedProps.Caption = resources.GetString("resource.Caption46");
               buttonTool91.SharedProps.Category = resources.GetString("resource.Category46");
               buttonTool92.SharedProps.Caption = resources.GetString("resource.Caption47");
               buttonTool92.SharedProps.Category = resources.GetString("resource.Category47");
               popupMenuTool5.SharedProps.Caption = resources.GetString("resource.Caption48");
               popupMenuTool5.SharedProps.Category = resources.GetString("resource.Category48");
               buttonTool94.InstanceProps.IsFirstInGroup = true;
               buttonTool95.InstanceProps.IsFirstInGroup = true;
               popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool93,
            buttonTool94,
            buttonTool95,
            buttonTool96});
               popupMenuTool6.SharedProps.Caption = resources.GetString("resource.Caption49");
               popupMenuTool6.SharedProps.Category = resources.GetString("resource.Category49");
               popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool97});
               buttonTool98.SharedProps.Caption = resources.GetString("resource.Caption50");
               buttonTool98.SharedProps.Category = resources.GetString("resource.Category50");
               this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            comboBoxTool1,
            popupMenuTool4,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80,
            buttonTool81,
            buttonTool82,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87,
            buttonTool88,
            buttonTool89,
            buttonTool90,
            buttonTool91,
            buttonTool92,
            popupMenuTool5,
            popupMenuTool6,
            buttonTool98});
               this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
               // 
               // frmMachineConfiguration_Fill_Panel
               // 
               this.frmMachineConfiguration_Fill_Panel.BackColor = System.Drawing.Color.Transparent;
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.lblVersion);
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.cmdOK);
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.cmdExit);
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.cmdHelp);
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.ultraTabControl1);
               this.frmMachineConfiguration_Fill_Panel.Controls.Add(this.ultraExplorerBar1);
               this.frmMachineConfiguration_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
               resources.ApplyResources(this.frmMachineConfiguration_Fill_Panel, "frmMachineConfiguration_Fill_Panel");
               this.frmMachineConfiguration_Fill_Panel.Name = "frmMachineConfiguration_Fill_Panel";
               this.helpProvider1.SetShowHelp(this.frmMachineConfiguration_Fill_Panel, ((bool)(resources.GetObject("frmMachineConfiguration_Fill_Panel.ShowHelp"))));
               this.frmMachineConfiguration_Fill_Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMachineConfiguration_Fill_Panel_Paint);
               // 
               // lblVersion
               // 
               resources.ApplyResources(this.lblVersion, "lblVersion");
               this.lblVersion.Name = "lblVersion";
               this.helpProvider1.SetShowHelp(this.lblVersion, ((bool)(resources.GetObject("lblVersion.ShowHelp"))));
               // 
               // cmdOK
               // 
               resources.ApplyResources(this.cmdOK, "cmdOK");
               this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
               this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
               this.cmdOK.ForeColor = System.Drawing.SystemColors.Control;
               this.cmdOK.ImageList = this.imgButtons;
               this.cmdOK.Name = "cmdOK";
               this.helpProvider1.SetShowHelp(this.cmdOK, ((bool)(resources.GetObject("cmdOK.ShowHelp"))));
               this.cmdOK.UseVisualStyleBackColor = false;
               this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
               // 
               // cmdExit
               // 
               resources.ApplyResources(this.cmdExit, "cmdExit");
               this.cmdExit.BackColor = System.Drawing.SystemColors.Control;
               this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
               this.cmdExit.ForeColor = System.Drawing.SystemColors.Control;
               this.cmdExit.ImageList = this.imgButtons;
               this.cmdExit.Name = "cmdExit";
               this.helpProvider1.SetShowHelp(this.cmdExit, ((bool)(resources.GetObject("cmdExit.ShowHelp"))));
               this.cmdExit.UseVisualStyleBackColor = false;
               this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
               // 
               // cmdHelp
               // 
               resources.ApplyResources(this.cmdHelp, "cmdHelp");
               this.cmdHelp.BackColor = System.Drawing.SystemColors.Control;
               this.cmdHelp.ForeColor = System.Drawing.SystemColors.Control;
               this.cmdHelp.ImageList = this.imgButtons;
               this.cmdHelp.Name = "cmdHelp";
               this.helpProvider1.SetShowHelp(this.cmdHelp, ((bool)(resources.GetObject("cmdHelp.ShowHelp"))));
               this.cmdHelp.UseVisualStyleBackColor = false;
               this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
               // 
               // ultraTabControl1
               // 
               resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
               this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
               this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
               this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
               this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
               this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
               this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
               this.ultraTabControl1.Name = "ultraTabControl1";
               this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
               this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
               this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
               ultraTab1.TabPage = this.ultraTabPageControl1;
               resources.ApplyResources(ultraTab1, "ultraTab1");
               ultraTab2.TabPage = this.ultraTabPageControl2;
               resources.ApplyResources(ultraTab2, "ultraTab2");
               ultraTab3.TabPage = this.ultraTabPageControl3;
               resources.ApplyResources(ultraTab3, "ultraTab3");
               ultraTab4.TabPage = this.ultraTabPageControl4;
               resources.ApplyResources(ultraTab4, "ultraTab4");
               ultraTab5.TabPage = this.ultraTabPageControl5;
               resources.ApplyResources(ultraTab5, "ultraTab5");
               ultraTab5.Visible = false;
               this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
               this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
               // 
               // ultraTabSharedControlsPage1
               // 
               resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
               this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
               this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage1, ((bool)(resources.GetObject("ultraTabSharedControlsPage1.ShowHelp"))));
               // 
               // ultraExplorerBar1
               // 
               resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
               ultraExplorerBarItem1.Checked = true;
               appearance28.Image = 11;
               ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance28;
               appearance29.Image = 11;
               ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance29;
               resources.ApplyResources(ultraExplorerBarItem1, "ultraExplorerBarItem1");
               appearance30.Image = 8;
               ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance30;
               appearance31.Image = 8;
               ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance31;
               resources.ApplyResources(ultraExplorerBarItem2, "ultraExplorerBarItem2");
               appearance32.Image = 12;
               ultraExplorerBarItem3.Settings.AppearancesLarge.Appearance = appearance32;
               appearance33.Image = 12;
               ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance33;
               resources.ApplyResources(ultraExplorerBarItem3, "ultraExplorerBarItem3");
               appearance34.Image = 13;
               ultraExplorerBarItem4.Settings.AppearancesLarge.Appearance = appearance34;
               appearance35.Image = 13;
               ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance35;
               resources.ApplyResources(ultraExplorerBarItem4, "ultraExplorerBarItem4");
               appearance36.Image = 3;
               ultraExplorerBarItem5.Settings.AppearancesLarge.Appearance = appearance36;
               appearance37.Image = 3;
               ultraExplorerBarItem5.Settings.AppearancesSmall.Appearance = appearance37;
               ultraExplorerBarItem5.Settings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
               resources.ApplyResources(ultraExplorerBarItem5, "ultraExplorerBarItem5");
               ultraExplorerBarItem5.Visible = false;
               ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5});
               ultraExplorerBarGroup1.Settings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
               ultraExplorerBarGroup1.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
               ultraExplorerBarGroup1.Settings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
               ultraExplorerBarGroup1.Settings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
               resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
               this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
               this.ultraExplorerBar1.ImageListLarge = this.imgLarge;
               this.ultraExplorerBar1.ImageListSmall = this.imgSmall;
               this.ultraExplorerBar1.ImageSizeLarge = new System.Drawing.Size(24, 24);
               this.ultraExplorerBar1.Name = "ultraExplorerBar1";
               this.ultraExplorerBar1.ShowDefaultContextMenu = false;
               this.helpProvider1.SetShowHelp(this.ultraExplorerBar1, ((bool)(resources.GetObject("ultraExplorerBar1.ShowHelp"))));
               this.ultraExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
               this.ultraExplorerBar1.ItemDragging += new Infragistics.Win.UltraWinExplorerBar.ItemDraggingEventHandler(this.ultraExplorerBar1_ItemDragging);
               this.ultraExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar1_ItemClick);
               // 
               // _frmMachineConfiguration_Toolbars_Dock_Area_Left
               // 
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
               resources.ApplyResources(this._frmMachineConfiguration_Toolbars_Dock_Area_Left, "_frmMachineConfiguration_Toolbars_Dock_Area_Left");
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.Name = "_frmMachineConfiguration_Toolbars_Dock_Area_Left";
               this.helpProvider1.SetShowHelp(this._frmMachineConfiguration_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_frmMachineConfiguration_Toolbars_Dock_Area_Left.ShowHelp"))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
               // 
               // _frmMachineConfiguration_Toolbars_Dock_Area_Right
               // 
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
               resources.ApplyResources(this._frmMachineConfiguration_Toolbars_Dock_Area_Right, "_frmMachineConfiguration_Toolbars_Dock_Area_Right");
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.Name = "_frmMachineConfiguration_Toolbars_Dock_Area_Right";
               this.helpProvider1.SetShowHelp(this._frmMachineConfiguration_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_frmMachineConfiguration_Toolbars_Dock_Area_Right.ShowHelp"))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
               // 
               // _frmMachineConfiguration_Toolbars_Dock_Area_Top
               // 
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
               resources.ApplyResources(this._frmMachineConfiguration_Toolbars_Dock_Area_Top, "_frmMachineConfiguration_Toolbars_Dock_Area_Top");
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.Name = "_frmMachineConfiguration_Toolbars_Dock_Area_Top";
               this.helpProvider1.SetShowHelp(this._frmMachineConfiguration_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_frmMachineConfiguration_Toolbars_Dock_Area_Top.ShowHelp"))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
               // 
               // _frmMachineConfiguration_Toolbars_Dock_Area_Bottom
               // 
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
               resources.ApplyResources(this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom, "_frmMachineConfiguration_Toolbars_Dock_Area_Bottom");
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.Name = "_frmMachineConfiguration_Toolbars_Dock_Area_Bottom";
               this.helpProvider1.SetShowHelp(this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_frmMachineConfiguration_Toolbars_Dock_Area_Bottom.ShowHelp"))));
               this._frmMachineConfiguration_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
               // 
               // errorProvider1
               // 
               this.errorProvider1.ContainerControl = this;
               resources.ApplyResources(this.errorProvider1, "errorProvider1");
               // 
               // portController1
               // 
               this.portController1.BaudRate = 9600;
               this.portController1.Break = false;
               this.portController1.DataBits = ((short)(8));
               this.portController1.Dtr = true;
               this.portController1.DtrDsr = false;
               this.portController1.EnableReadOnEventChar = false;
               this.portController1.EventChar = '\n';
               this.portController1.ForceBeginInvokeEventFiring = false;
               this.portController1.Parity = SciCom.PortController.ParityValue.None;
               this.portController1.ReceiveBufferSize = ((short)(8192));
               this.portController1.Rts = true;
               this.portController1.RtsCts = false;
               this.portController1.StopBits = SciCom.PortController.StopBitsValue.One;
               this.portController1.TraceOutput = false;
               this.portController1.TransmitBufferSize = ((short)(8192));
               this.portController1.XoffByte = ((byte)(19));
               this.portController1.XonByte = ((byte)(17));
               this.portController1.XonXoff = false;
               // 
               // frmMachineConfiguration
               // 
               resources.ApplyResources(this, "$this");
               this.Controls.Add(this.frmMachineConfiguration_Fill_Panel);
               this.Controls.Add(_frmMachineConfiguration_Toolbars_Dock_Area_Left);
               this.Controls.Add(_frmMachineConfiguration_Toolbars_Dock_Area_Right);
               this.Controls.Add(_frmMachineConfiguration_Toolbars_Dock_Area_Top);
               this.Controls.Add(_frmMachineConfiguration_Toolbars_Dock_Area_Bottom);
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
               this.KeyPreview = true;
               this.MaximizeBox = false;
               this.Name = "frmMachineConfiguration";
               this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
               this.TopMost = true;
               this.Load += new System.EventHandler(this.frmMachineConfiguration_Load);
               this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMachineConfiguration_KeyDown);
               this.ultraTabPageControl1.ResumeLayout(false);
               this.fraInfo.ResumeLayout(false);
               this.fraSummart.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtControlName)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtMachineName)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtMachineFilename)).EndInit();
               this.ultraTabPageControl2.ResumeLayout(false);
               this.fraAdvancedPortSettings.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.txtXOFFCharacter)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtXONCharacter)).EndInit();
               this.fraFlowControlSettings.ResumeLayout(false);
               this.groupBox1.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.optHardwareHandShake)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.optFlowControlSettings)).EndInit();
               this.fraPortSettings.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.cboDataBits)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboBaudRate)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboParity)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboStopBits)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboPorts)).EndInit();
               this.ultraTabPageControl3.ResumeLayout(false);
               this.fraSendAdvancedSettings.ResumeLayout(false);
               this.fraSendSettings.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.cboSendCRLF)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendDelayBeforeEachLine)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendTimeout)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendEndOfFeed)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendStartOfFeed)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendBreakAfterRecChars)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendEndTrigger)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendStartTrigger)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtSendIgnoreLinesContaining)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboSendRemoveChars)).EndInit();
               this.ultraTabPageControl4.ResumeLayout(false);
               this.fraReceiveAdvancedSettings.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveSendAtStartOfRecpetion)).EndInit();
               this.fraReceivesettings.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.cboReceiveCRLF)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveTimeout)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveEndTrigger)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveStartTrigger)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtReceiveOmitLines)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.cboReceiveRemoveCharacters)).EndInit();
               this.ultraTabPageControl5.ResumeLayout(false);
               this.fraDefaultReceiveDir.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveAdditionalExt)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveExt)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultReceiveDir)).EndInit();
               this.fraDirDefaultSend.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendAdditionalExt)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendDefaultExt)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.txtDefaultSendDir)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
               this.frmMachineConfiguration_Fill_Panel.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
               this.ultraTabControl1.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
               ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
               this.ResumeLayout(false);
          }
    }
}
