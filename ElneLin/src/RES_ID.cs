namespace ElneLin
{
    /// <summary>
    /// String ids in the string table of elnelinres.dll, read by frmSendStatus and frmReceive
    /// through CReader.ReadResource.
    /// </summary>
    public enum RES_ID
    {
        STOPPED = 1088,
        TRANSFERSTATUS = 1111,
        COMMPORTNOTFOUND = 1162,
        MCCOMMERROR = 1148,
        COMMPORTNOTHERE = 1107,
        WAITING = 1136,
        WAITINGXON = 1083,
        CHOOSEAMACHINE = 1103,
        PLEASESELECT = 1084,
        TRANSFERCOMPLETE = 1085,
        CANCELTRANSFERAREYOUSURE = 1086,
        CANCEL = 1087,
        PORTERROR = 1091,
        COULDNOTOPENFILE = 1092,
        FILEUNREADABLE = 1094,
        TRANSFERCANCELLED = 1095,
        ERROR = 1102,
        THERE = 1098,
        FRAMERROR = 1100,
        OVFERROR = 1101,
        PARERROR = 1096
    }
}
