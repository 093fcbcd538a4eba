public class K
{
    /**************加密和验证的常量**********************/
    public const int S5INTDATASIZE = 278;
    public const int S5RECORDSIZE = 1490;
    /// <summary>
    /// Number of seconds in one day: 24 * 60 * 60 = 86400.
    /// </summary>
    public const int SECSINTHEDAY = 24 * 60 * 60;
    public const int AS3TIMEOFFSET = 25569;
    /// <summary>
    /// Marker for a missing or invalid value. It lies inside the short range (-32768..32767), so it
    /// can be compared directly with the 16-bit fields read from the groups.
    /// </summary>
    public const int INVALIDDATA = -32001;
    public const int SYSTEMSTRINGLENGTH = 25;
    public const int BITARRAYLENGTH = 8;
    public const int DRUGARRAYLENGTH = 50;
    public const int IDFEARRAYLENGTH = 15;
    public const int MAXNENTRIES = 145;

    #region 下载数据的常量--来自Drivers.h
    
    /**************下载数据的常量**********************/

    //MODE
    public const int DRI_MT_PHDB = 0;
    public const int DRI_MT_WAVE = 1;

    //DATAFORMAT
    public const int DCT_MISC = 20;	/* this event record is not time enhanced  */
    public const int DCT_BDRUG = 21;	/* there are bolus drugs in the record	   */
    public const int DCT_IDFE = 22;	/* there are idfe in the record		   */
    public const int DCT_OPER = 23;	/* there is oper info in the record	   */

    //DataRecordType
    public const int DTA_PT = 24;	/* patient data message stored	   */
    public const int DTA_ENT = 25;	/* event (ent) info stored in record	   */
    public const int DTA_BDRUG = 26;	/* patient bolus drug entries info	   */
    public const int DTA_IDRUG = 27;	/* pat infusion drug entries info	   */
    public const int DTA_FLUID = 28;	/* OR fluid entries info		   */
    public const int DTA_EVENT = 29;	/* OR anaesthesia events info		   */

    /**************下载数据的常量--来自inp_drv.h--历史数据**********************/
    //单次采样调用的基本常量

    /*
    *============================================================================
    *	datex_record -- display primary 
    *============================================================================
    */

    public const int DRI_PH_DISPL = 0x0001;
    /*
    *============================================================================
    *	wf_req_cont -- start and stop the wave data transfer. 
        WF_REQ_CONT_START 	0
        NF_REQ_CONT_STOP	0
        NF_REQ_CONT_START	5
        WF_REQ_CONT_STOP 	1
    *============================================================================
    */


    public const int WF_REQ_CONT_START = 0;
    public const int NF_REQ_CONT_STOP = 0;
    public const int NF_REQ_CONT_START = 5;
    public const int WF_REQ_CONT_STOP = 1;

    // phdb_class_bf
    // basic class groups for class 0,1: alarm lim, invp1/2, hr, spo2-p1-s,
	//	hr-ecg, etco2
    public const int DRI_PHDBCL_BASIC_MASK = 0x00000000;

    // extension class1 groups (class 2,3) 7 spo2 p-ch2-s
    public const int DRI_PHDBCL_EXT1_MASK = 0x00000002;

    // extension class2 groups (class 4,5): 12-lead ecg
    public const int DRI_PHDBCL_EXT2_MASK = 0x00000004;

    // extension class3 groups (class 6,7): ARRH, SpO2-ch2-s
    public const int DRI_PHDBCL_EXT3_MASK = 0x00000008;

    /* bit map of dynamic wave types that are sent */
    public const int DRI_WF_ECG1 = 1;
    /// <summary>
    /// These wave type identifiers are small integers that all fit in one byte.
    /// </summary>
    public const int DRI_WF_ECG2 = 2;
    public const int DRI_WF_INVP1 = 4;   /* blood pressure channels */
    public const int DRI_WF_INVP2 = 5;
    public const int DRI_WF_INVP4 = 7;
    public const int DRI_WF_INVP8 = 37;   /* beat to beat bp -- Servo, PORT system */
    public const int DRI_WF_PLETH = 8;    /* waveform for SpO2 */
    public const int DRI_WF_CO2 = 9;
    public const int DRI_WF_AWP = 13;
    public const int DRI_WF_FLOW = 14;
    /**************  constants *******************/
    public const int WAVEBUFFERSIZE = 2;
    public const int NUMERICFREQUENCY = 4;
    public const int RECORDSPERDATASET = 6;
    public const int NPRERECORDS = 35;
    #endregion
    #region 常量

    /// <summary>
    /// Data source modes, numbered from 0.
    /// </summary>
    public const int LIVEMODE = 0;
    public const int FILEMODE = 1;
    public const int EXCELMODE = 2;

    /// <summary>
    /// Plot kinds, numbered contiguously from 0 to 8.
    /// </summary>
    public const int SPRvsVTKG = 0;
    public const int SPRvsTIME = 1;
    public const int SPRvsCVP = 2;
    public const int SPRvsVT = 3;
    public const int BetaVsMAP = 4;
    public const int MAPvsSPR = 5;
    public const int PSPvsSPR = 6;
    public const int SPRvsPPV = 7;
    public const int PPVvsTIME = 8;

    /// <summary>
    /// Numeric channel indices, contiguous from 0 to 16, which makes 17 entries in all.
    /// </summary>
    public const int PR = 0;
    public const int HR = 1;
    public const int SAT = 2;
    public const int P1S = 3;
    public const int P1M = 4;
    public const int P1D = 5;

    public const int P2S = 6;
    public const int P2M = 7;
    public const int P2D = 8;
    public const int ETCO2 = 9;
    public const int FIO2 = 10;
    public const int RR = 11;
    public const int TDEGC1 = 12;
    public const int NIBPS = 13;
    public const int NIBPM = 14;
    public const int NIBPD = 15;
    public const int BIS_INDEX = 16;  //脑电指脑诱发功率潜在性指数（BIS），通过脑电图实现数字信息数
    #endregion

    private K() { }
}
