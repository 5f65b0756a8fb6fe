/*
 * Wraps three native libraries behind one class: serial-port access (FECOM_ functions), USB device
 * access (FEUSB_ functions) and reader commands (FEISC_ functions). With them it opens an RFID
 * reader, reads a transponder's UID and reads or writes the transponder's data blocks. Initialize
 * (serial) or InitializeUSB creates a reader object, opens a port and binds the two by writing the
 * port handle into the reader's PortHnd parameter; ReaderUnload, also run from the finalizer,
 * releases both. UIDNr, filled by GetUID or set by the caller, is parsed back into request bytes
 * by ReadTagBlock, ReadTagBlock24, WriteTagBlock, WriteTagBlock24 and SelectMifare, so it has to
 * hold a UID before those run. Read results land in BlockDataHex and BlockDataAScII, and many
 * calls store the native status in R_Result and pass it to GetErrorText, which raises
 * GetReaderText. Request and response buffers are instance fields first allocated in New_Init, so
 * calls on one instance overwrite each other's data.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;

/// <summary>
/// Constants come first, grouped by library and by the kind of code, then the DllImport
/// declarations, then instance methods that build request byte arrays by hand and decode the
/// replies through hex text.
/// </summary>
public class RFIDFeig
{
    #region MessageConst
    // User_Messages
    public const int WM_USER = 0x400;            // user defined windows message (decimal: 1024)
    /// <summary>
    /// 0x400 + 5 gives 0x405 (1029) for the CTS message and 0x400 + 6 gives 0x406 (1030) for the
    /// RTS message.
    /// </summary>
    public const int WM_USER_CTS = WM_USER + 5;  // LastCTS-Message
    public const int WM_USER_RTS = WM_USER + 6;  // Request-To-Send-Message

    /// <summary>
    /// Offsets 7 and 8 give 0x407 (1031) for device removal and 0x408 (1032) for device arrival.
    /// </summary>
    public const int WM_USER_DEVICE_DISCONNECT = WM_USER + 7;    // detektiertes Entfernen USB-Geraet von USB-PC-Port
    public const int WM_USER_DEVICE_CONNECT = WM_USER + 8;   // detektiertes Aufstecken USB-Geraet auf USB-PC-Port

    /******************************************************************/
    /* Feusb, error conditions                                        */
    /******************************************************************/
    public const int FEUSB_ERR_EMPTY_DEVICELIST = -1100; /* DeviceList is empty */
    /// <summary>
    /// The USB library's error codes sit between -1100 and -1172. GetErrorText has no cases for
    /// this range, so USB failures get their text from GetFeigErrorTextUSB, which asks the USB
    /// library itself.
    /// </summary>
    public const int FEUSB_ERR_EMPTY_SCANLIST = -1101; /* ScanList is empty */
    public const int FEUSB_ERR_POINTER_IS_NULL = -1102; /* pointer is NULL */
    public const int FEUSB_ERR_NO_MORE_MEM = -1103; /* out of memory */
    public const int FEUSB_ERR_SET_CONFIGURATION = -1104; /* error in driver (Set_Configuration) */
    public const int FEUSB_ERR_KERNEL = -1105; /* error in kernel */
    public const int FEUSB_ERR_UNSUPPORTED_OPTION = -1106; /* option not supported */
    public const int FEUSB_ERR_UNSUPPORTED_FUNCTION = -1107; /* function not supported */

    /// <summary>
    /// The codes jump from -1107 to -1110 and on to -1120, -1130, -1140 and so on, so a new code
    /// must not be assumed to follow the previous one by one.
    /// </summary>
    public const int FEUSB_ERR_NO_FEIG_DEVICE = -1110; /* device not supported */
    public const int FEUSB_ERR_SEARCH_MISMATCH = -1111; /* search mismatch (filter not matching with Device) */
    public const int FEUSB_ERR_NO_DEVICE_FOUND = -1112; /* no Feig Electronic device found */
    public const int FEUSB_ERR_DEVICE_IS_SCANNED = -1113; /* this device is already scanned */
    public const int FEUSB_ERR_SCANLIST_OVERFLOW = -1114; /* ScanList overflow */
    public const int FEUSB_ERR_UNKNOWN_HND = -1120; /* unknown device handle */
    public const int FEUSB_ERR_HND_IS_NULL = -1121; /* handle is NULL */
    public const int FEUSB_ERR_HND_IS_NEGATIVE = -1122; /* handle is negative */
    public const int FEUSB_ERR_NO_HND_FOUND = -1123; /* no device handle found */
    public const int FEUSB_ERR_TIMEOUT = -1130; /* timeout */
    public const int FEUSB_ERR_NO_SENDDATA = -1131; /* no send data */
    public const int FEUSB_ERR_UNKNOWN_INTERFACE = -1132; /* unknown interface */
    public const int FEUSB_ERR_UNKNOWN_DIRECTION = -1133; /* unknown direction */
    public const int FEUSB_ERR_RECBUF_TOO_SMALL = -1134; /* buffer is too small */
    public const int FEUSB_ERR_SENDDATA_LEN = -1135; /* send data are too long */
    public const int FEUSB_ERR_UNKNOWN_DESCRIPTOR_TYPE = -1136;
    public const int FEUSB_ERR_DEVICE_NOT_PRESENT = -1137;
    public const int FEUSB_ERR_TRANSMIT_PROCESS = -1138;
    public const int FEUSB_ERR_DEVICE_NOT_SCANNED = -1140; /* device is not scanned */
    public const int FEUSB_ERR_DEVHND_NOT_IN_SCANLIST = -1141; /* device is not in scan list */
    public const int FEUSB_ERR_DRIVERLIST = -1142; // error driverlist is empty

    public const int FEUSB_ERR_UNKNOWN_PARAMETER = -1150; /* unknown usual parameter */
    public const int FEUSB_ERR_PARAMETER_OUT_OF_RANGE = -1151; /* value is out of range */
    public const int FEUSB_ERR_ODD_PARAMETERSTRING = -1152; /* odd parameterstring */
    public const int FEUSB_ERR_INDEX_OUT_OF_RANGE = -1153; /* index is out of range */
    public const int FEUSB_ERR_UNKNOWN_SCANOPTION = -1154; /* unknown scanoption */
    public const int FEUSB_ERR_UNKNOWN_ERRORCODE = -1155; /* no errortext for errorcode */

    public const int FEUSB_ERR_DEV_DESC_LENGTH = -1160; /* wrong decriptor length (Device) */
    public const int FEUSB_ERR_CFG_DESC_LENGTH = -1161; /* wrong decriptor length (Configuration) */
    public const int FEUSB_ERR_INTF_DESC_LENGTH = -1162; /* wrong decriptor length (Interface) */
    public const int FEUSB_ERR_ENDP_DESC_LENGTH = -1163; /* wrong decriptor length (Endpoint) */
    public const int FEUSB_ERR_HID_DESC_LENGTH = -1164; /* wrong decriptor length (Hid) */
    public const int FEUSB_ERR_STRG_DESC_LENGTH = -1165; /* wrong decriptor length (Strings) */
    public const int FEUSB_ERR_READ_DEV_DESCRIPTOR = -1166; /* Read Device Descriptor */
    public const int FEUSB_ERR_READ_CFG_DESCRIPTOR = -1167; /* Read Confogiration Descritor */
    public const int FEUSB_ERR_READ_STRG_DESCRIPTOR = -1168; /* Read String Descriptor */
    public const int FEUSB_ERR_MAX_INTERFACES = -1170; /* max number of interfaces */
    public const int FEUSB_ERR_MAX_ENDPOINTS = -1171; /* max number of endpoints */
    public const int FEUSB_ERR_MAX_STRINGS = -1172; /* max number of strings */
    // System-Parameter-Konstanten(FEUSB_GET_*, FEUSB_SET_*)
    public const int FEUSB_GET_DLL_VERSION = 1100;
    /// <summary>
    /// Function identifiers are grouped by tens, going by their names: 1100–1103 information and
    /// errors, 1110–1114 scan list, 1120s event handlers, 1130s device access and parameters, 1140s
    /// data transfer.
    /// </summary>
    public const int FEUSB_GET_DRV_VERSION = 1101;
    public const int FEUSB_GET_ERROR_TEXT = 1102; /* -FEUSB_SET_LAMGUAGE */
    public const int FEUSB_GET_LAST_ERROR = 1103;

    public const int FEUSB_SCAN_ = 1110;
    public const int FEUSB_SCAN_AND_OPEN_ = 1111;
    public const int FEUSB_GET_SCAN_LIST_PARA = 1112;
    public const int FEUSB_GET_SCAN_LIST_SIZE = 1113;
    public const int FEUSB_CLEAR_SCAN_LIST = 1114;

    public const int FEUSB_ADD_EVENT_HANDLER = 1120;
    public const int FEUSB_DEL_EVENT_HANDLER = 1121;

    public const int FEUSB_OPEN_DEVICE = 1130;
    public const int FEUSB_CLOSE_DEVICE = 1131;
    public const int FEUSB_IS_DEVICE_PRESENT = 1132;

    public const int FEUSB_GET_DEVICE_LIST = 1133;
    public const int FEUSB_GET_DEVICE_PARA = 1134;
    public const int FEUSB_SET_DEVICE_PARA = 1135;
    public const int FEUSB_GET_DEVICE_HND = 1136;

    public const int FEUSB_TRANSCEIVE_ = 1140;
    public const int FEUSB_TRANSMIT_ = 1141;
    public const int FEUSB_RECEIVE_ = 1142;

    // System-allgemeine Konstanten
    public const int FEUSB_THREAD_ID = 1;
    /// <summary>
    /// Registration-mode values for event handlers: 1 for a thread id, 2 for a window handle, 3 for
    /// a callback, matching the numbering of the FECOM and FEISC groups further down.
    /// </summary>
    public const int FEUSB_WND_HWND = 2;
    public const int FEUSB_CALLBACK = 3;

    /// <summary>
    /// Event codes for USB arrival (1) and removal (2).
    /// </summary>
    public const int FEUSB_DEV_CONNECT_EVENT = 1;
    public const int FEUSB_DEV_DISCONNECT_EVENT = 2;

    /// <summary>
    /// FEUSB_SCAN_FIRST is the option InitializeUSB passes to FEUSB_ScanAndOpen. FEUSB_SCAN_ALL is
    /// 15, binary 1111, while SEARCH (0x10000) and PACK (0x20000) are single bits above the low
    /// modes, so they can be OR-ed onto a scan mode.
    /// </summary>
    public const int FEUSB_SCAN_FIRST = 1;
    public const int FEUSB_SCAN_NEXT = 2;
    public const int FEUSB_SCAN_NEW = 3;
    public const int FEUSB_SCAN_ALL = 15;
    public const int FEUSB_SCAN_SEARCH = 65536;
    public const int FEUSB_SCAN_PACK = 131072;

    /// <summary>
    /// Search flags are the bits 1, 2 and 4, meant for the iMask field of FEUSB_SCANSEARCH;
    /// InitializeUSB passes a default struct, so iMask is 0 there.
    /// </summary>
    public const int FEUSB_SEARCH_FAMILY = 1;
    public const int FEUSB_SEARCH_PRODUCT = 2;
    public const int FEUSB_SEARCH_DEVICEID = 4;

    /// <summary>
    /// Direction values for the iDir argument of FEUSB_Transceive.
    /// </summary>
    public const int FEUSB_DIR_IN = 1;
    public const int FEUSB_DIR_OUT = 2;

    // Standard-Schnittstellen
    public const string FEUSB_INTERFACE_OBID_RCI = "OBID-RCI";
    /// <summary>
    /// Interface names passed as the cInterface text argument of the USB transceive, transmit and
    /// receive imports.
    /// </summary>
    public const string FEUSB_INTERFACE_OBID_RCI_V2 = "OBID-RCI2";
    /******************************************************************/
    /* Fecom, error conditions                                        */
    /******************************************************************/

    public const int FECOM_ERR_NEWPORT_FAILURE = -1000; /* failure building new port */
    /// <summary>
    /// Serial-library error codes from -1000 to -1070; GetErrorText has a German text case for each
    /// constant in this group.
    /// </summary>
    public const int FECOM_ERR_EMPTY_LIST = -1001; /* list is empty */
    public const int FECOM_ERR_POINTER_IS_NULL = -1002; /* pointer is NULL */
    public const int FECOM_ERR_NO_MEMORY = -1003; /* out of memory */
    public const int FECOM_ERR_UNSUPPORTED_HARDWARE = -1004; /* unknown hardware */
    public const int FECOM_ERR_PORT_NOT_FOUND = -1005; /* port not present */
    public const int FECOM_ERR_UNSUPPORTED = -1006; /* function or parameter not supported */

    /// <summary>
    /// The numbering leaves gaps, -1006 to -1010, -1013 to -1020 and so on, so codes are grouped by
    /// tens rather than consecutive.
    /// </summary>
    public const int FECOM_ERR_NO_PORT = -1010; /* error opening port */
    public const int FECOM_ERR_NO_CONNECT = -1011; /* timeout opening port */
    public const int FECOM_ERR_LINK_ID = -1012; /* error in link identifier */
    public const int FECOM_ERR_PORT_IS_OPEN = -1013; /* port is already opened */
    public const int FECOM_ERR_UNKNOWN_HND = -1020; /* unknown port handle */
    public const int FECOM_ERR_HND_IS_NULL = -1021; /* port handle is NULL */
    public const int FECOM_ERR_HND_IS_NEGATIVE = -1022; /* port handle is negative */
    public const int FECOM_ERR_NO_HND_FOUND = -1023; /* port handle not oor unknown */
    public const int FECOM_ERR_TIMEOUT = -1030; /* timeout while reading from port */
    public const int FECOM_ERR_NO_SENDPROTOCOL = -1031; /* no send data/protocol */
    public const int FECOM_ERR_RECEIVE_PROCESS = -1032; /* error in receive process */
    public const int FECOM_ERR_INIT_COMM_PROCESS = -1033; /* error in initialise port */
    public const int FECOM_ERR_FLUSH_INPUT_BUFFER = -1034; /* error in delete input buffer */
    public const int FECOM_ERR_FLUSH_OUTPUT_BUFFER = -1035; /* error in delete output buffer */
    public const int FECOM_ERR_CHANGE_PORT_PARA = -1036; /* error in change port parameter */
    public const int FECOM_ERR_TRANSMIT_PROCESS = -1037; /* error in send process */
    public const int FECOM_ERR_RECEIVE_NOISE_DATA = -1038; /* checksum error or parity error */
    public const int FECOM_ERR_READ_PORT_PARA = -1039; /* internal error - internal function failure */
    public const int FECOM_ERR_UNKNOWN_PARAMETER = -1050; /* unknown usual parameter */
    public const int FECOM_ERR_PARAMETER_OUT_OF_RANGE = -1051; /* value is out of range */
    public const int FECOM_ERR_ODD_PARAMETERSTRING = -1052; /* odd parameterstring */
    public const int FECOM_ERR_PORTNR_OUT_OF_RANGE = -1053; /* port number is out of range */
    public const int FECOM_ERR_UNKNOWN_ERRORCODE = -1054; /* no errortext for errorcode */
    public const int FECOM_ERR_OVL_RECBUF = -1070; /* overflow in receive-buffer */
    // Fecom-Parameter-Konstanten (FECOM_GET_*, FECOM_SET_*)
    public const int FECOM_GET_DLL_VERSION = 1000;
    /// <summary>
    /// Function identifiers of the serial library, grouped like the USB ones: 1000s information,
    /// 1010s event handlers, 1020s port handling, 1030s data transfer.
    /// </summary>
    public const int FECOM_GET_ERROR_TEXT = 1001;
    public const int FECOM_GET_LAST_ERROR = 1002;
    public const int FECOM_DETECT_PORT = 1003;

    public const int FECOM_ADD_EVENT_HANDLER = 1010;
    public const int FECOM_DEL_EVENT_HANDLER = 1011;

    public const int FECOM_OPEN_PORT = 1020;
    public const int FECOM_CLOSE_PORT = 1021;
    public const int FECOM_GET_PORT_LIST = 1022;
    public const int FECOM_GET_PORT_PARA = 1023;
    public const int FECOM_SET_PORT_PARA = 1024;
    public const int FECOM_DO_PORT_CMD = 1025;
    public const int FECOM_GET_PORT_HND = 1026;

    public const int FECOM__TRANSCEIVE = 1030;
    public const int FECOM__TRANSMIT = 1031;
    public const int FECOM__RECEIVE = 1032;

    // allgemeine 
    public const int FECOM_THREAD_ID = 1;
    /// <summary>
    /// Registration modes for serial-port event handlers; the value 4 (FECOM_EVENT) adds a fourth
    /// mode beyond the three of the USB library.
    /// </summary>
    public const int FECOM_WND_HWND = 2;
    public const int FECOM_CALLBACK = 3;
    public const int FECOM_EVENT = 4;

    // Fecom-Eventcodes
    public const int FECOM_CTS_EVENT = 1;
    /// <summary>
    /// Line-state event codes 1–5, followed by two port-state events at 20 and 21.
    /// </summary>
    public const int FECOM_DCD_EVENT = 2;
    public const int FECOM_DSR_EVENT = 3;
    public const int FECOM_RTS_EVENT = 4;
    public const int FECOM_DTR_EVENT = 5;

    public const int FECOM_PORT_CLOSED_EVENT = 20;
    public const int FECOM_PORT_REOPEN_EVENT = 21;

    //##########################################################################
    //  geänderte Konstanten: Feiscce
    //##########################################################################
    public const int FEISC_DESTROY = 0x18;
    /// <summary>
    /// Reader command bytes. Each value matches the hex prefix in the name of the related import,
    /// for example FEISC_RF_RESET 0x69 and FEISC_0x69_RFReset. FEISC_START_FLASH_LOADER and its _EX
    /// variant share 0x55, so code cannot tell them apart by value.
    /// </summary>
    public const int FEISC_HALT = 0x1A;
    public const int FEISC_RESET_QUIET_BIT = 0x1B;
    public const int FEISC_EAS_REQUEST = 0x1C;
    public const int FEISC_READ_BUFFER = 0x21;
    public const int FEISC_ADV_READ_BUFFER = 0x22;
    public const int FEISC_READ_BUFFER_INFO = 0x31;
    public const int FEISC_CLEAR_BUFFER = 0x32;
    public const int FEISC_INIT_BUFFER = 0x33;
    public const int FEISC_FORCE_NOTIFY_TRIGGER = 0x34;
    public const int FEISC_GET_BAUDRATE = 0x52;
    public const int FEISC_START_FLASH_LOADER = 0x55;
    public const int FEISC_START_FLASH_LOADER_EX = 0x55;
    public const int FEISC_CPU_RESET = 0x63;
    public const int FEISC_SYSTEM_RESET = 0x64;
    public const int FEISC_SOFT_VERSION = 0x65;
    public const int FEISC_READER_INFO = 0x66;
    public const int FEISC_CHANNEL_ANALYZE = 0x68;
    public const int FEISC_RF_RESET = 0x69;
    public const int FEISC_RF_ON_OFF = 0x6A;
    public const int FEISC_CENTRALIZED_RF_SYNC = 0x6B;
    public const int FEISC_SET_NOISE_LEVEL = 0x6C;
    public const int FEISC_GET_NOISE_LEVEL = 0x6D;
    public const int FEISC_READER_DIAGNOSE = 0x6E;
    public const int FEISC_ANTENNA_TUNING = 0x6F;
    public const int FEISC_SET_OUTPUT = 0x71;
    public const int FEISC_SET_OUTPUT_EX = 0x72;
    public const int FEISC_GET_INPUT = 0x74;
    public const int FEISC_ADJ_ANTENNA = 0x75;
    public const int FEISC_READ_CONF_BLOCK = 0x80;
    public const int FEISC_WRITE_CONF_BLOCK = 0x81;
    public const int FEISC_SAVE_CONF_BLOCK = 0x82;
    public const int FEISC_RESET_CONF_BLOCK = 0x83;
    public const int FEISC_SET_CONF_MEM_LOC = 0x84;
    public const int FEISC_SET_SYSTEM_TIMER = 0x85;
    public const int FEISC_GET_SYSTEM_TIMER = 0x86;
    public const int FEISC_SET_SYSTEM_DATE = 0x87;
    public const int FEISC_GET_SYSTEM_DATE = 0x88;
    public const int FEISC_READER_LOGIN = 0xA0;
    public const int FEISC_WRITE_MIFARE_KEYS = 0xA2;
    /// <summary>
    /// The 0xB0 value here is the command whose import, FEISC_0xB0_ISOCmd, carries every
    /// transponder read, write, select and UID request in this class.
    /// </summary>
    public const int FEISC_ISO_COMMAND = 0xB0;
    public const int FEISC_ISO_CUST_PROP_CMD = 0xB1;
    public const int FEISC_ISO_SP14443_COMMAND = 0xB2;
    public const int FEISC_EPC_COMMAND = 0xB3;
    public const int FEISC_EPC_UHF_COMMAND = 0xB4;
    public const int FEISC_COMMAND_QUEUE = 0xBC;
    public const int FEISC_ISO14443A_TRANSPARENT_CMD = 0xBD;
    public const int FEISC_ISO14443B_TRANSPARENT_CMD = 0xBE;
    public const int FEISC_ISO15693_TRANSPARENT_CMD = 0xBF;
    public const int FEISC_SAM_COMMAND = 0xC0;

    /******************************************************************/
    /* Feiscce, error conditions                                      */
    /******************************************************************/

    public const int FEISC_ERR_NEWREADER_FAILURE = -4000; /* failure building new reader */
    /// <summary>
    /// Reader-library error codes from -4000 to -4085. GetErrorText covers -4000 through -4053
    /// except -4033 to -4037; the codes from -4054 down fall to its default text "unbekannter
    /// Fehlercode".
    /// </summary>
    public const int FEISC_ERR_EMPTY_LIST = -4001; /* list is empty */
    public const int FEISC_ERR_POINTER_IS_NULL = -4002; /* pointer is NULL */
    public const int FEISC_ERR_NO_MORE_MEM = -4003; /* out of memory */
    public const int FEISC_ERR_UNKNOWN_COMM_PORT = -4004; /* unknown COM-port */
    public const int FEISC_ERR_UNSUPPORTED_FUNCTION = -4005; /* function not supported */
    public const int FEISC_ERR_NO_USB_SUPPORT = -4006; /* no USB-support (e.g. NT4, Win95) */
    public const int FEISC_ERR_OLD_FECOM = -4007; /* old feiscom.dll detected */
    public const int FEISC_ERR_NO_VALUE = -4010; /* no value for parameter available */
    public const int FEISC_ERR_UNKNOWN_HND = -4020; /* unknown reader handle */
    public const int FEISC_ERR_HND_IS_NULL = -4021; /* reader handle is NULL */
    public const int FEISC_ERR_HND_IS_NEGATIVE = -4022; /* reader handle is negative */
    public const int FEISC_ERR_NO_HND_FOUND = -4023; /* reader handle not in handle list */
    public const int FEISC_ERR_PORTHND_IS_NEGATIVE = -4024; /* port handle is negative */
    public const int FEISC_ERR_HND_UNVALID = -4025; /* invalid first byte (MSB) in port handle */
    /// <summary>
    /// The protocol-level codes -4030 to -4037 cover frame length, checksum, busy time and
    /// mismatched reply fields; only the first three have a text in GetErrorText.
    /// </summary>
    public const int FEISC_ERR_PROTLEN = -4030; /* protocol length error */
    public const int FEISC_ERR_CHECKSUM = -4031; /* protocol checksum error */
    public const int FEISC_ERR_BUSY_TIMEOUT = -4032; /* busy timeout */
    public const int FEISC_ERR_UNKNOWN_STATUS = -4033; /* unknown protocol status */
    public const int FEISC_ERR_NO_RECPROTOCOL = -4034; /* no receive data/protocol */
    public const int FEISC_ERR_CMD_BYTE = -4035; /* bad command byte in protocol */
    public const int FEISC_ERR_TRANSCEIVE = -4036; /* sent command number != received command number */
    public const int FEISC_ERR_REC_BUS_ADR = -4037; /* received bus address is different to sent address */
    public const int FEISC_ERR_UNKNOWN_PARAMETER = -4050; /* unknown usual parameter */
    public const int FEISC_ERR_PARAMETER_OUT_OF_RANGE = -4051; /* value is out of range */
    public const int FEISC_ERR_ODD_PARAMETERSTRING = -4052; /* odd parameterstring */
    public const int FEISC_ERR_UNKNOWN_ERRORCODE = -4053; /* no errortext for errorcode */
    public const int FEISC_ERR_UNSUPPORTED_OPTION = -4054; /* The option is not supported */
    public const int FEISC_ERR_UNKNOWN_EPC_TYPE = -4055; /* unknown EPC transponder type */
    public const int FEISC_ERR_NO_PLUGIN = -4060; /* no plugin installed */
    public const int FEISC_ERR_PLUGIN_PRESENT = -4061; /* plugin still installed */
    public const int FEISC_ERR_UNKNOWN_PLUGIN_ID = -4062; /* unknown plugin id */
    public const int FEISC_ERR_PI_BUILD_DATA = -4063; /* plugin error while building data string */
    public const int FEISC_ERR_PI_BUILD_FRAME = -4064; /* plugin error while building frame */
    public const int FEISC_ERR_PI_SPLIT_FRAME = -4065; /* plugin error while splitting frame */
    public const int FEISC_ERR_PI_SPLIT_DATA = -4066; /* plugin error while splitting data string */
    public const int FEISC_ERR_BUFFER_OVERFLOW = -4070; /* receive buffer overflow */
    public const int FEISC_ERR_TASK_STILL_RUNNING = -4080; /* task already running */
    public const int FEISC_ERR_TASK_NOT_STARTED = -4081; /* task not started */
    public const int FEISC_ERR_TASK_TIMEOUT = -4082; /* timeout */
    public const int FEISC_ERR_TASK_SOCKET_INIT = -4083; /* tcp/ip-socket init error */
    public const int FEISC_ERR_TASK_BUSY = -4084; /* queue is already busy */
    public const int FEISC_ERR_THREAD_CANCEL_ERROR = -4085; /* thread cancelation error, task still running */

    //##########################################################################
    //  Feiscce-allgemeine Konstanten
    //##########################################################################
    public const int FEISC_THREAD_ID = 1;
    /// <summary>
    /// Registration modes of the reader library, with a second callback form at 5 beyond the values
    /// the other libraries use.
    /// </summary>
    public const int FEISC_WND_HWND = 2;
    public const int FEISC_CALLBACK = 3;
    public const int FEISC_EVENT = 4;
    public const int FEISC_CALLBACK_2 = 5;

    /// <summary>
    /// Event kinds a reader event handler can report, numbered 1 to 4.
    /// </summary>
    public const int FEISC_PRT_EVENT = 1;
    public const int FEISC_SNDPRT_EVENT = 2;
    public const int FEISC_RECPRT_EVENT = 3;
    public const int FEISC_SCANNER_EVENT = 4;

    /// <summary>
    /// Callback variants, task identifiers and channel types for the asynchronous-task imports
    /// (FEISC_StartAsyncTask and FEISC_0xBC_CmdQueue); channel types jump from 1 to 5.
    /// </summary>
    public const int FEISC_TASKCB_1 = 1;
    public const int FEISC_TASKCB_2 = 2;

    public const int FEISC_TASKID_FIRST_NEW_TAG = 1;
    public const int FEISC_TASKID_EVERY_NEW_TAG = 2;
    public const int FEISC_TASKID_NOTIFICATION = 3;
    public const int FEISC_TASKID_SAM_COMMAND = 4;
    public const int FEISC_TASKID_COMMAND_QUEUE = 5;

    public const int FEISC_TASK_CHANNEL_TYPE_AS_OPEN = 1;
    public const int FEISC_TASK_CHANNEL_TYPE_NEW_TCP = 5;
    #endregion // MessageConst

    #region DevicecConst
    /// <summary>
    /// Memory limits in bytes: 1024 for most areas, 1024 * 4 = 4096 for temporary data and 1024 * 8
    /// = 8192 for both ACC areas.
    /// </summary>
    public const int FEDM_ISC_MAX_EEDATA_MEM = 1024;            // max. EEPROM Data
    public const int FEDM_ISC_MAX_RAMDATA_MEM = 1024;           // max. RAM Data
    public const int FEDM_ISC_MAX_TMPDATA_MEM = 1024 * 4;       // max. TMP Data
    public const int FEDM_ISC_MAX_RFC_EEDATA_MEM = 1024;        // max. EEPROM RF-Config Data
    public const int FEDM_ISC_MAX_RFC_RAMDATA_MEM = 1024;       // max. RAM RF-Config Data
    public const int FEDM_ISC_MAX_ACC_EEDATA_MEM = 1024 * 8;    // max. ACC-EEPROM Data
    public const int FEDM_ISC_MAX_ACC_RAMDATA_MEM = 1024 * 8;   // max. ACC-RAM Data

    /// <summary>
    /// Table identifiers numbered 1 to 3.
    /// </summary>
    public const int FEDM_ISC_BRM_TABLE = 1;    // BRM-Tabelle
    public const int FEDM_ISC_ISO_TABLE = 2;    // ISO-Tabelle
    public const int FEDM_ISC_CAD_TABLE = 3;    // CAD-Tabelle
    /// <summary>
    /// Data identifiers are grouped by their top byte: 0x08 for transponder-level values, 0x04 for
    /// ISO data blocks, 0x02 for custom data and 0x01 for per-table values such as timer and
    /// antenna number. The low bytes count up inside each group.
    /// </summary>
    public const int FEDM_ISC_DATA_TRTYPE = 0x08000001;    // read/write Transpondeytyp (byte)
    public const int FEDM_ISC_DATA_SNR = 0x08000002;    // read/write Transponder Serie-Nr. (byte[])
    public const int FEDM_ISC_DATA_SNR_LEN = 0x08000003;    // read Transponder Serie-Nr. bytes count (int)
    public const int FEDM_ISC_DATA_EPC = 0x08000004;    // read    EPC (byte[])
    public const int FEDM_ISC_DATA_EPC_HEADER = 0x08000005;    // read/write GO-ID-Header (byte)
    public const int FEDM_ISC_DATA_EPC_DOMAIN = 0x08000006;    // read/write GO-ID-Domain Manager (long)
    public const int FEDM_ISC_DATA_EPC_OBJECT = 0x08000007;    // read/write GO-ID-Object Class (long)
    public const int FEDM_ISC_DATA_EPC_SNR = 0x08000008;    // read/write GO-ID-Serial Number (uint64)
    public const int FEDM_ISC_DATA_EPC_TYPE = 0x0800000A;    // read/write GO-ID-Type (int)
    public const int FEDM_ISC_DATA_AFI = 0x0800000B;    // read/write AFI (byte)
    public const int FEDM_ISC_DATA_DSFID = 0x0800000C;    // read DSFID (byte)
    public const int FEDM_ISC_DATA_MEM_SIZE = 0x0800000D;    // read Memory Size (byte[])
    public const int FEDM_ISC_DATA_IC_REF = 0x0800000E;    // read IC Ref (byte)
    public const int FEDM_ISC_DATA_TRINFO = 0x0800000F;    // read Transponder-Info (byte)
    public const int FEDM_ISC_DATA_OPTINFO = 0x08000010;    // read/write Option Info (byte)
    public const int FEDM_ISC_DATA_FSCI = 0x08000011;    // read/write ISO FSCI (byte)
    public const int FEDM_ISC_DATA_FWI = 0x08000012;    // read/write ISO FWI (byte)
    public const int FEDM_ISC_DATA_DSI = 0x08000013;    // read/write ISO DSI (byte)
    public const int FEDM_ISC_DATA_DRI = 0x08000014;    // read/write ISO DRI (byte)
    public const int FEDM_ISC_DATA_NAD = 0x08000015;    // read/write ISO NAD (byte)
    public const int FEDM_ISC_DATA_CID = 0x08000016;    // read/write ISO CID (byte)
    public const int FEDM_ISC_DATA_PROTOINFO = 0x08000017;    // read ProtoInfo (byte[])
    public const int FEDM_ISC_DATA_EPC_CL1_GEN2_PC = 0x08000018;    // read EPC-Class1-Gen2 PC (int)
    public const int FEDM_ISC_DATA_RxDB = 0x04000001;    // read ISO Rx Data Block (byte[])
    public const int FEDM_ISC_DATA_TxDB = 0x04000002;    // read/write ISO Tx Data Block (byte[])
    public const int FEDM_ISC_DATA_SEC_STATUS = 0x04000003;    // read ISO Rx Sec-Status (byte)
    /// <summary>
    /// FEDM_ISC_DATA_BLOCK_SIZE ends the 0x04 group here; FEDM_ISC_DATA_VALUE and the bank
    /// identifiers further down continue it at 0x04000005 and 0x04001001.
    /// </summary>
    public const int FEDM_ISC_DATA_BLOCK_SIZE = 0x04000004;    // read/write ISO Rx/Tx Data Block Size (int)

    public const int FEDM_ISC_DATA_RxCB = 0x02000001;    // read Custom Rx Data (byte[])
    public const int FEDM_ISC_DATA_TxCB = 0x02000002;    // read/write Custom Tx Datat (byte[])

    public const int FEDM_ISC_DATA_TIMER = 0x01000001;    // read/write Timer (int[])
    public const int FEDM_ISC_DATA_DB_ADR = 0x01000002;    // read/write Da Start-Adress (int[])
    public const int FEDM_ISC_DATA_DBN = 0x01000003;    // read/write DBN (int[])
    public const int FEDM_ISC_DATA_ANT_NR = 0x01000004;    // read/write Antenna-Nr. (byte[])
    public const int FEDM_ISC_DATA_DATE = 0x01000005;    // read/write Date/Time (byte[])
    public const int FEDM_ISC_DATA_INPUT = 0x01000006;    // read Digital Input (byte)
    public const int FEDM_ISC_DATA_STATE = 0x01000007;    // read/write Status (int)

    /// <summary>
    /// These flags are declared uint because 0x80000001 is 2147483649, one above int.MaxValue, so
    /// they cannot be int constants.
    /// </summary>
    public const uint FEDM_ISC_DATA_IS_BLOCK_SIZE_SET = 0x80000001; // ISO-Blocksize is set (bool)
    public const uint FEDM_ISC_DATA_IS_SELECTED = 0x80000002; // Transponder selected (bool)
    public const uint FEDM_ISC_DATA_IS_SNR = 0x80000003; // SNR present (bool)
    public const uint FEDM_ISC_DATA_IS_EPC = 0x80000004; // EPC present (bool)
    public const uint FEDM_ISC_DATA_IS_AFI = 0x80000005; // AFI present (bool)
    public const uint FEDM_ISC_DATA_IS_DSFID = 0x80000006; // DSFID present (bool)
    public const uint FEDM_ISC_DATA_IS_TRINFO = 0x80000007; // Transponder-Info present (bool)
    public const uint FEDM_ISC_DATA_IS_SYSINFO = 0x80000008; // System-Info present (bool)
    public const uint FEDM_ISC_DATA_IS_DB = 0x80000009; // Data-Block present (bool)
    public const uint FEDM_ISC_DATA_IS_TIMER = 0x8000000A; // Timer present (bool)
    public const uint FEDM_ISC_DATA_IS_ANT_NR = 0x8000000B; // Antenna-Nr. present (bool)
    public const uint FEDM_ISC_DATA_IS_DATE = 0x8000000C; // Date present (bool)
    public const uint FEDM_ISC_DATA_IS_ISO14443_4_INFO = 0x8000000D; // ISO-14443-4 Info present (bool)
    public const uint FEDM_ISC_DATA_IS_INPUT = 0x8000000E; // Digital Input present (bool)
    /// <summary>
    /// FEDM_ISC_DATA_ALL is 0xFFFF0000, a mask over the upper 16 bits; the flags above keep their
    /// sequence numbers in the low bits (1 to 0x0E).
    /// </summary>
    public const uint FEDM_ISC_DATA_ALL = 0xFFFF0000; // All Flags (^FEDM_ISC_DATA_IS_BLOCK_SIZE_SET not included)
    /// <summary>
    /// These continue earlier groups: 0x08000019 and 0x08000020 follow the 0x08 transponder values,
    /// and the bank identifiers pair a read (odd) and a write (even) value for each memory bank.
    /// </summary>
    public const int FEDM_ISC_DATA_MEM_SIZE_LEN = 0x08000019;    // write Memory Size length (cGLV)
    public const int FEDM_ISC_DATA_CHIP_ID = 0x08000020;    // read Chip-Id (byte[])
    public const int FEDM_ISC_DATA_VALUE = 0x04000005;    // read/write ISO Value Block (int)
    public const int FEDM_ISC_DATA_RxDB_EPC_BANK = 0x04001001; // read ISO Rx Data Block EPC bank (byte[])
    public const int FEDM_ISC_DATA_TxDB_EPC_BANK = 0x04001002; // read/write ISO Tx Data Block EPC bank (byte[])
    public const int FEDM_ISC_DATA_RxDB_TID_BANK = 0x04001003; // read ISO Rx Data Block TID bank (byte[])
    public const int FEDM_ISC_DATA_TxDB_TID_BANK = 0x04001004; // read/write ISO Tx Data Block TID bank (byte[])
    public const int FEDM_ISC_DATA_RxDB_RES_BANK = 0x04001005; // read ISO Rx Data Block RES bank (byte[])
    public const int FEDM_ISC_DATA_TxDB_RES_BANK = 0x04001006; // read/write ISO Tx Data Block RES bank (byte[])

    // History-Data (QueryHistory)
    public const int FEDM_ISC_DATA_POWER_AVG = 0x0001;       // power average
    /// <summary>
    /// History flags are distinct powers of two, so they combine by OR: FEDM_ISC_DATA_POWER_AVG |
    /// FEDM_ISC_DATA_HISTORY_TX gives 0x0009.
    /// </summary>
    public const int FEDM_ISC_DATA_POWER_PEAK = 0x0002;       // power peak
    public const int FEDM_ISC_DATA_HISTORY_ALLOC = 0x0004;       // memory allocation
    public const int FEDM_ISC_DATA_HISTORY_TX = 0x0008;       // history for command execution
    public const int FEDM_ISC_DATA_HISTORY_RX = 0x0010;       // history for tag responses
    public const int FEDM_ISC_DATA_MISC = 0x0020;       // misc data e.g. number of tags responses

    // ISO14443-A Mode
    public const int FEDM_ISC_ISO_MODE_NONADR = 0x00;     // Non-addressed Operation
    /// <summary>
    /// Mode-byte values for ISO requests. The block and select methods put FEDM_ISC_ISO_MODE_ADR
    /// (1) in the mode byte, while ReadMifare and WriteMifare use FEDM_ISC_ISO_MODE_SEL (2). SEC
    /// and WR_NE share 0x08 and CINF and EXT_ADR share 0x20, so a mode byte alone does not say
    /// which meaning was intended.
    /// </summary>
    public const int FEDM_ISC_ISO_MODE_ADR = 0x01;     // Addressed Operation
    public const int FEDM_ISC_ISO_MODE_SEL = 0x02;     // Selected Operation
    public const int FEDM_ISC_ISO_MODE_SEC = 0x08;     // Transaction mode (Mifare only)
    public const int FEDM_ISC_ISO_MODE_WR_NE = 0x08;     // No-Erase-Write (Fujitsu only)
    public const int FEDM_ISC_ISO_MODE_UID_LF = 0x10;     // UID length  0=7 Byte, 1=4 Byte
    public const int FEDM_ISC_ISO_MODE_CINF = 0x20;     // CINF Byte anfordern (ISO15693 only)
    public const int FEDM_ISC_ISO_MODE_EXT_ADR = 0x20;     // Extended Adressing Mode (NXP ICODEx only)
    public const int FEDM_ISC_ISO_MODE_MORE = 0x80;     // Option: Weitere Antennen stoppen

    // ISO14443-A Bank Typ
    public const int FEDM_ISC_ISO_BANK_RESERVED = 0;        // PAC = KILL/ACCESS PW
    /// <summary>
    /// Memory-bank numbers 0 to 3; ReadTagBlock24 and WriteTagBlock24 place
    /// FEDM_ISC_ISO_BANK_USER_MEMORY (3) in byte 15 of their requests.
    /// </summary>
    public const int FEDM_ISC_ISO_BANK_EPC_MEMORY = 1;        // PAC = Tag-ID, NSI=0x11
    public const int FEDM_ISC_ISO_BANK_TID_MEMORY = 2;        // PAC = Tag Class-ID, NSI=0x30
    public const int FEDM_ISC_ISO_BANK_USER_MEMORY = 3;        // PAC = User Memory

    // Hersteller-Kennung
    public const int FEDM_ISC_ISO_MFR_PHILIPS = 4;        // Philips (NXP)
    /// <summary>
    /// Two of the three manufacturer constants share the value 4, so a manufacturer byte of 4
    /// matches both names.
    /// </summary>
    public const int FEDM_ISC_ISO_MFR_TI = 7;        // Texas Instrumends
    public const int FEDM_ISC_ISO_MFR_NXP = 4;        // NXP (Philips)

    #endregion // DeviceConst

    #region Device

    #region Reader
    /// <summary>
    /// Reader type numbers decoded by GetReaderTyp. Several values are shared: ISCMR100 and
    /// ISCPR100 are both 74, CPRM02_U and CPR40_XX_U are both 82, CPR02_U and CPR40_XX are both 83.
    /// A switch can list each value once, so GetReaderTyp reports 74 as the MR100 name, 82 as the
    /// CPRM02_U name and 83 as the CPR02_U name.
    /// </summary>
    public const int FEDM_ISC_TYPE_ISCM01 = 30;
    public const int FEDM_ISC_TYPE_ISCM02 = 31;
    public const int FEDM_ISC_TYPE_ISCLR100 = 40;
    public const int FEDM_ISC_TYPE_ISCLR200 = 41;
    public const int FEDM_ISC_TYPE_ISCLR2000 = 42;
    public const int FEDM_ISC_TYPE_ISCPRH101 = 60;
    public const int FEDM_ISC_TYPE_ISCPRH101_U = 61;
    /// <summary>
    /// ISCPRHD102 (62), ISCPRH102 (63), ISCMRU200 (55) and ISCLRU3000 (94) have no case in
    /// GetReaderTyp and come back as "unbekannter Typ".
    /// </summary>
    public const int FEDM_ISC_TYPE_ISCPRHD102 = 62;
    public const int FEDM_ISC_TYPE_ISCPRHD102_X = 50;
    public const int FEDM_ISC_TYPE_ISCPRH102 = 63;
    public const int FEDM_ISC_TYPE_ISCPRH100_U = 71;
    public const int FEDM_ISC_TYPE_ISCPRH100 = 72;
    public const int FEDM_ISC_TYPE_ISCMR100_U = 73;
    public const int FEDM_ISC_TYPE_ISCMR100 = 74;
    public const int FEDM_ISC_TYPE_ISCPR100 = 74;
    public const int FEDM_ISC_TYPE_ISCMR200 = 75;
    public const int FEDM_ISC_TYPE_ISCMR101 = 76;
    public const int FEDM_ISC_TYPE_ISCMR101_U = 78;
    public const int FEDM_ISC_TYPE_CPRM02 = 80;
    public const int FEDM_ISC_TYPE_CPR02 = 81;
    public const int FEDM_ISC_TYPE_CPR40_XX_U = 82;
    public const int FEDM_ISC_TYPE_CPR40_XX = 83;
    public const int FEDM_ISC_TYPE_CPR04_U = 88;
    public const int FEDM_ISC_TYPE_CPRM02_U = 82; // 13,56MHz neu laut Doku
    public const int FEDM_ISC_TYPE_CPR02_U = 83; // 13,56MHz neu laut Doku
    public const int FEDM_ISC_TYPE_CPRM03 = 84;
    public const int FEDM_ISC_TYPE_CPR03 = 85;
    public const int FEDM_ISC_TYPE_CPR04 = 87;
    public const int FEDM_ISC_TYPE_ISCMRU200 = 55;
    public const int FEDM_ISC_TYPE_ISCLRU1000 = 92;
    public const int FEDM_ISC_TYPE_ISCLRU2000 = 93;
    public const int FEDM_ISC_TYPE_ISCLRU3000 = 94;

    //###########    Bezeichnungen
    // 13,56 MHz Reader / Longrange Reader
    public const string FEDM_ISC_NAME_ISCM01 = "ID ISC.M01";
    /// <summary>
    /// Display names returned by GetReaderTyp. The LRM2000, LRMU1000 and LRMU2000 names have no
    /// matching type number above, so no method maps a number to them.
    /// </summary>
    public const string FEDM_ISC_NAME_ISCM02 = "ID ISC.M02";
    public const string FEDM_ISC_NAME_ISCLR100 = "ID ISC.LR100";
    public const string FEDM_ISC_NAME_ISCLR200 = "ID ISC.LR200";
    public const string FEDM_ISC_NAME_ISCLR2000 = "ID ISC.LR2000";
    public const string FEDM_ISC_NAME_ISCLRM2000 = "ID ISC.LRM2000";
    // 125 kHz Reader
    public const string FEDM_ISC_NAME_ISCPRH101 = "ID ISC.PRH101";
    public const string FEDM_ISC_NAME_ISCPRH101_U = "ID ISC.PRH101-U";
    public const string FEDM_ISC_NAME_ISCPRH102 = "ID ISC.PRH102";
    public const string FEDM_ISC_NAME_ISCPRHD102 = "ID ISC.PRHD102";
    public const string FEDM_ISC_NAME_ISCPRHD102_X = "ID ISCUM02/PRHD102";
    public const string FEDM_ISC_NAME_ISCPRH100_U = "ID ISC.PRH100-U";
    public const string FEDM_ISC_NAME_ISCPRH100 = "ID ISC.PRH100";
    // 868 MHz Reader
    public const string FEDM_ISC_NAME_ISCMR100_U = "ID ISC.MR100-U";
    public const string FEDM_ISC_NAME_ISCMR100 = "ID ISC.MR100";
    public const string FEDM_ISC_NAME_ISCPR100 = "ID ISC.PR100";
    public const string FEDM_ISC_NAME_ISCMR200 = "ID ISC.MR200";
    // 902-928 MHz Reader
    public const string FEDM_ISC_NAME_ISCMR101 = "ID ISC.MR101";
    public const string FEDM_ISC_NAME_ISCMR101_U = "ID ISC.MR101-U";
    // 125 kHZ Reader, 13,56 MHz Reader (COMPACT-Reader)
    public const string FEDM_ISC_NAME_CPRM02_U = "ID CPR.M02-U";
    public const string FEDM_ISC_NAME_CPR02_U = "ID CPR.02-U";
    public const string FEDM_ISC_NAME_CPRM03 = "ID CPR.M03";
    public const string FEDM_ISC_NAME_CPR03 = "ID CPR.03";
    public const string FEDM_ISC_NAME_CPR04 = "ID CPR.04";
    public const string FEDM_ISC_NAME_CPRM02 = "ID CPR.M02";
    public const string FEDM_ISC_NAME_CPR02 = "ID CPR.02";
    public const string FEDM_ISC_NAME_CPR04_U = "ID CPR.04-USB";
    // 125 kHz und 13,56MHz aktiv (HID-Reader)
    public const string FEDM_ISC_NAME_CPR40_XX_U = "ID CPR40.xx-U";
    public const string FEDM_ISC_NAME_CPR40_XX = "ID CPR40.xx";
    public const string FEDM_ISC_NAME_ISCMRU200 = "ID ISC.MRU200";
    public const string FEDM_ISC_NAME_ISCLRU1000 = "ID ISC.LRU1000";
    public const string FEDM_ISC_NAME_ISCLRMU1000 = "ID ISC.LRMU1000";
    public const string FEDM_ISC_NAME_ISCLRU2000 = "ID ISC.LRU2000";
    public const string FEDM_ISC_NAME_ISCLRMU2000 = "ID ISC.LRMU2000";
    public const string FEDM_ISC_NAME_ISCLRU3000 = "ID ISC.LRU3000";
    #endregion // Reader

    #region Transponder
    // Transpondertypen (Default)
    public const int FEDM_ISC_TR_TYPE_ICODE1 = 0x00;
    /// <summary>
    /// Transponder type codes decoded by GetTransponderTyp. The value 0x02 is not defined, and 0x03
    /// and 0x64 both map to the text "ISO15693".
    /// </summary>
    public const int FEDM_ISC_TR_TYPE_TAGIT = 0x01;
    public const int FEDM_ISC_TR_TYPE_ISO15693 = 0x03;
    public const int FEDM_ISC_TR_TYPE_ISO14443A = 0x04;
    public const int FEDM_ISC_TR_TYPE_ISO14443B = 0x05;
    public const int FEDM_ISC_TR_TYPE_EPC = 0x06;
    public const int FEDM_ISC_TR_TYPE_ICODE_UID = 0x07;
    public const int FEDM_ISC_TR_TYPE_JEWEL = 0x08;
    public const int FEDM_ISC_TR_TYPE_0x64 = 0x64;
    public const int FEDM_ISC_TR_TYPE_ISO18000_6_A = 0x80;
    public const int FEDM_ISC_TR_TYPE_ISO18000_6_B = 0x81;
    public const int FEDM_ISC_TR_TYPE_EM4222 = 0x83;
    public const int FEDM_ISC_TR_TYPE_EPC_CLASS1_GEN2 = 0x84;
    public const int FEDM_ISC_TR_TYPE_EPC_CLASS0 = 0x88;
    public const int FEDM_ISC_TR_TYPE_EPC_CLASS1_GEN1 = 0x89;

    // Transpondertypen (Old)
    public const int FEDM_ISC_TR_TYPE_EPC_GEN2_HF = 0x09;
    /// <summary>
    /// Older type codes 0x09 to 0x0C fill the gap after FEDM_ISC_TR_TYPE_JEWEL (0x08) and are still
    /// mapped by GetTransponderTyp.
    /// </summary>
    public const int FEDM_ISC_TR_TYPE_STM_SR176 = 0x0A;
    public const int FEDM_ISC_TR_TYPE_STM_SRIxx = 0x0B;
    public const int FEDM_ISC_TR_TYPE_MCRF45x = 0x0C;
    // 13,56 MHz Feig-Code 
    public const string FEDM_ISC_TR_NAME_ICODE1 = "Philips I-Code1";
    /// <summary>
    /// Type names returned by GetTransponderTyp for the codes above; a code without a name yields
    /// "unbekannter Typ".
    /// </summary>
    public const string FEDM_ISC_TR_NAME_TAGIT = "Texas Instruments Tag-it HF";
    public const string FEDM_ISC_TR_NAME_ISO15693 = "ISO15693";
    public const string FEDM_ISC_TR_NAME_ISO14443A = "ISO14443-A";
    public const string FEDM_ISC_TR_NAME_ISO14443B = "ISO14443-B";
    public const string FEDM_ISC_TR_NAME_EPC = "EPC";
    public const string FEDM_ISC_TR_NAME_ICODE_UID = "I-CODE UID";
    public const string FEDM_ISC_TR_NAME_JEWEL = "Innovision Jewel";
    public const string FEDM_ISC_TR_NAME_0x64 = "ISO15693";
    public const string FEDM_ISC_TR_NAME_EPC_GEN2_HF = "EPC Gen 2 HF";
    public const string FEDM_ISC_TR_NAME_STM_SR176 = "STMicroelectronics SR176";
    public const string FEDM_ISC_TR_NAME_STM_SRIxx = "STMicroelectronics SRIxx";
    public const string FEDM_ISC_TR_NAME_MCRF45x = "Microchip MCRF45x";
    // UHF Feig-Code 
    public const string FEDM_ISC_TR_NAME_ISO18000_6_A = "ISO18000-6-A";
    public const string FEDM_ISC_TR_NAME_ISO18000_6_B = "ISO18000-6-B";
    public const string FEDM_ISC_TR_NAME_EM4222 = "EM4222";
    public const string FEDM_ISC_TR_NAME_EPC_CLASS0 = "EPC Class 0";
    public const string FEDM_ISC_TR_NAME_EPC_CLASS1_GEN1 = "EPC Class 1 Gen 1";
    public const string FEDM_ISC_TR_NAME_EPC_CLASS1_GEN2 = "EPC Class 1 Gen 2";

    // EPC Typen
    public const int FEDM_ISC_EPC_TYPE_1 = 0x00;
    /// <summary>
    /// EPC type numbers 0 to 3, one lower than the digit in each name.
    /// </summary>
    public const int FEDM_ISC_EPC_TYPE_2 = 0x01;
    public const int FEDM_ISC_EPC_TYPE_3 = 0x02;
    public const int FEDM_ISC_EPC_TYPE_4 = 0x03;

    #endregion // Transponder

    #region Reader Upper Case
    // 13,56 MHz Reader / Longrange Reader
    public const string FEDM_ISC_NAME_ISCM02_UC = "ID ISC.M02";
    /// <summary>
    /// Despite the _UC suffix these texts are the same as the names above, except that both CPR40
    /// names use a hyphen where the others use a dot ("ID CPR40-xx" rather than "ID CPR40.xx").
    /// </summary>
    public const string FEDM_ISC_NAME_ISCLR200_UC = "ID ISC.LR200";
    public const string FEDM_ISC_NAME_ISCLR2000_UC = "ID ISC.LR2000";
    public const string FEDM_ISC_NAME_ISCLRM2000_UC = "ID ISC.LRM2000";
    // 125 kHz Reader
    public const string FEDM_ISC_NAME_ISCPRH101_UC = "ID ISC.PRH101";
    public const string FEDM_ISC_NAME_ISCPRH101_U_UC = "ID ISC.PRH101-U";
    public const string FEDM_ISC_NAME_ISCPRH102_UC = "ID ISC.PRH102";
    public const string FEDM_ISC_NAME_ISCPRHD102_UC = "ID ISC.PRHD102";
    public const string FEDM_ISC_NAME_ISCPRH100_U_UC = "ID ISC.PRH100-U";
    public const string FEDM_ISC_NAME_ISCPRH100_UC = "ID ISC.PRH100";
    // 868 MHz Reader
    public const string FEDM_ISC_NAME_ISCMR100_U_UC = "ID ISC.MR100-U";
    public const string FEDM_ISC_NAME_ISCMR100_UC = "ID ISC.MR100";
    public const string FEDM_ISC_NAME_ISCPR100_UC = "ID ISC.PR100";
    public const string FEDM_ISC_NAME_ISCMR200_UC = "ID ISC.MR200";
    // 902-928 MHz Reader
    public const string FEDM_ISC_NAME_ISCMR101_UC = "ID ISC.MR101";
    public const string FEDM_ISC_NAME_ISCMR101_U_UC = "ID ISC.MR101-U";
    // 125 kHZ Reader, 13,56 MHz Reader (COMPACT-Reader)
    public const string FEDM_ISC_NAME_CPRM02_UC = "ID CPR.M02";
    public const string FEDM_ISC_NAME_CPR02_UC = "ID CPR.02";
    public const string FEDM_ISC_NAME_CPR04_U_UC = "ID CPR.04-USB";
    // 125 kHz und 13,56MHz aktiv (HID-Reader)
    public const string FEDM_ISC_NAME_CPR40_XX_U_UC = "ID CPR40-xx-U";
    public const string FEDM_ISC_NAME_CPR40_XX_UC = "ID CPR40-xx";
    public const string FEDM_ISC_NAME_ISCMRU200_UC = "ID ISC.MRU200";
    public const string FEDM_ISC_NAME_ISCLRU1000_UC = "ID ISC.LRU1000";
    public const string FEDM_ISC_NAME_ISCLRMU1000_UC = "ID ISC.LRMU1000";
    public const string FEDM_ISC_NAME_ISCLRU2000_UC = "ID ISC.LRU2000";
    public const string FEDM_ISC_NAME_ISCLRMU2000_UC = "ID ISC.LRMU2000";
    public const string FEDM_ISC_NAME_ISCLRU3000_UC = "ID ISC.LRU3000";

    #endregion // Reader Upper Case

    #endregion // Device

    /// <summary>
    /// File names of the three native libraries; the DllImport attributes below spell the same
    /// names as literals, so renaming a library means changing those attributes too.
    /// </summary>
    private const string dllName_com = "fecomce_mc9090.dll";
    private const string dllName_usb = "feisusb.dll";
    private const string dllName_isc = "feiscce_mc9090.dll";

    #region Public variables and arrays
    /// <summary>
    /// 256-byte buffer shared by version queries, reader-info and software-version replies, so each
    /// of those calls overwrites what the previous one left.
    /// </summary>
    private byte[] Read_Array;
    /// <summary>
    /// Request buffer for the block writes; WriteTagBlock and WriteTagBlock24 replace it with an
    /// array sized to the exact request on every call.
    /// </summary>
    private byte[] Write_Array;
    /// <summary>
    /// 14-byte configuration block used by the RF-power and ISO-mode methods, read from or written
    /// to the reader as a whole.
    /// </summary>
    private byte[] Config_Array;
    private byte[] Info_Array;
    /// <summary>
    /// Holds the port name as bytes; Initialize replaces the initial 4-byte array with a 256-byte
    /// zero-padded copy from GetASCIIByte.
    /// </summary>
    private byte[] My_ComArray;
    /// <summary>
    /// Six strings filled by GetReaderInfo; only entries 0 to 3 receive text, and 4 and 5 stay
    /// empty after the clear at the start of each call.
    /// </summary>
    public string[] InfoReader;
    private byte[] Error_Array;
    /// <summary>
    /// Two-byte request {1, 0} that GetUID sends as its UID query.
    /// </summary>
    private byte[] cReqData;
    /// <summary>
    /// 512-byte response buffer for ISO commands; several read and write methods replace it with a
    /// new 512-byte array before their call.
    /// </summary>
    private byte[] cRspData;
    /// <summary>
    /// 12-byte request for ReadTagBlock: command, mode, eight UID bytes, first block, block count.
    /// </summary>
    private byte[] UID_Array;
    /// <summary>
    /// 19-byte request for ReadTagBlock24: three header bytes, twelve UID bytes, bank, a zero byte,
    /// first block and block count.
    /// </summary>
    private byte[] UID_Array24;
    /// <summary>
    /// 17-byte reply buffer for the line-state queries (GetRTS, GetCTS and the others); it is not
    /// cleared between calls.
    /// </summary>
    private byte[] Value_Array;
    /// <summary>
    /// Ten bytes: command, mode and eight UID bytes for SelectMifare.
    /// </summary>
    private byte[] SelMifare_Array;
    /// <summary>
    /// Ten bytes: four header bytes and six key bytes for SetKeyMifare.
    /// </summary>
    private byte[] Key_Array;
    /// <summary>
    /// Four-byte read request for ReadMifare: command, mode, first block, block count.
    /// </summary>
    private byte[] ReadMi_Array;
    /// <summary>
    /// Starts at 22 bytes, one 16-byte block plus a 5-byte header plus one, and WriteMifare
    /// reallocates it to fit the requested block count.
    /// </summary>
    private byte[] WriteMi_Array;

    /// <summary>
    /// Native handles; values above 0 count as open, and Initialize, InitializeUSB and ReaderUnload
    /// set them back to -1 when nothing is open.
    /// </summary>
    private int iReaderHnd, iPortHnd, ideviceID;
    /// <summary>
    /// Chooses the close call in ReaderUnload: FEUSB_CloseDevice when true, FECOM_ClosePort when
    /// false.
    /// </summary>
    private bool IsUSBPort = false;           //iPortHnd von FEUSB_ScanAndOpen
    /// <summary>
    /// iRspLen is passed by ref to the ISO imports and afterwards holds the reply length that the
    /// decode loops and GetUID rely on.
    /// </summary>
    private int iRspLen, iReqLen;
    /// <summary>
    /// Status of the most recent native call; many methods return it or compare it with 0, so each
    /// call overwrites the previous status.
    /// </summary>
    private int R_Result;

    /// <summary>
    /// Set by CheckTAGData from the type byte of the UID reply, or left empty when the reply is too
    /// short or has another layout.
    /// </summary>
    public string TagTyp;
    /// <summary>
    /// COMVersion and ISCVersion are filled by CheckFeigVersion with the decoded contents of
    /// Read_Array, so each is as long as that 256-byte buffer.
    /// </summary>
    public string COMVersion;
    public string ISCVersion;

    public string ReaderInfo;
    public string SoftwareInfo;

    /// <summary>
    /// Last text passed to GetReaderText, in the form "code/text".
    /// </summary>
    private string Info_Text;
    /// <summary>
    /// Passed as the iDataFormat argument of every FEISC call in this class and as the argument of
    /// FEISC_NewReader.
    /// </summary>
    private byte iDataType = 0;               //0,1,2,3
    public FECOM_EVENT_INIT m_Init;
    /// <summary>
    /// Used by the ISO, info and version calls; the RF on/off and configuration-block methods pass
    /// 0xFF literally instead of this field.
    /// </summary>
    private byte cBusAdr = 0xFF;              //cBusAdr=0xFF wenn USB, Serial cBusAdr default=0
    private byte cMode = 0;
    /// <summary>
    /// Serial settings applied by Initialize only; InitializeUSB does not use them, so changing
    /// them has no effect on a USB connection.
    /// </summary>
    private string sBaud = "38400";
    private string sFrame = "8E1";
    private string sTimeout = "1000";
    /// <summary>
    /// Result of the last CheckReaderCTS; it is set to false at the start of each check and only
    /// becomes true when a CTS query reports "ON".
    /// </summary>
    public bool LastCTS = false;
    /// <summary>
    /// UID as hex text: 16 characters for ReadTagBlock, 24 for ReadTagBlock24 and WriteTagBlock24,
    /// or empty after GetUID found no tag.
    /// </summary>
    public string UIDNr = "";
    /// <summary>
    /// Twelve hex characters give six key bytes in SetKeyMifare; the field has no initial value, so
    /// it must be set before SetKeyMifare, whose Length check throws NullReferenceException on
    /// null.
    /// </summary>
    public string MifareKey;
    /// <summary>
    /// Hex text of the last block read, built by ReadTagBlock, ReadTagBlock24 or ReadMifare; every
    /// read resets it to empty first.
    /// </summary>
    public string BlockDataHex = "";
    public string BlockDataAScII = "";
    /// <summary>
    /// True between a successful Initialize or InitializeUSB and the next ReaderUnload.
    /// </summary>
    public bool IsActive = false;
    public bool IsJalnenix = false;
    /// <summary>
    /// Value written to byte 2 of configuration block 0xA4 by SetConfig_RFPower and read back by
    /// GetConfig_RFPower, which sets it to -1 when the read fails.
    /// </summary>
    public int RFPower = 1;
    #endregion

    #region Events
    /// <summary>
    /// Raised with status texts such as "iPortHnd = OK" and with every "code/text" pair built by
    /// GetErrorText, GetFeigErrorText and GetFeigErrorTextUSB; handlers run synchronously inside
    /// those calls.
    /// </summary>
    public delegate void GetReaderTextEventHandler(string Info_Text);
    public event GetReaderTextEventHandler GetReaderText;

    public delegate void GetBlockDataEventHandler(int BlockNr, string BlockData);
    public event GetBlockDataEventHandler GetBlockData;

    /// <summary>
    /// Raised by NotCTS with true when the CTS reply does not contain "ON".
    /// </summary>
    public delegate void IsReaderDownEventHandler(bool IsDown);
    public event IsReaderDownEventHandler IsReaderDown;

    /// <summary>
    /// Signatures taking two pointer-sized message parameters; OnConnect matches them and
    /// FEISC_EVENT_INIT holds a DelgOnMessage field.
    /// </summary>
    public delegate void DelgComInfo(IntPtr wParam, IntPtr lParam);
    public delegate void DelgOnMessage(IntPtr wParam, IntPtr lParam);
    #endregion

    #region dll-import
    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetDLLVersion(VAR cVersion : STRING) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern void FEUSB_GetDLLVersion(string cVersion);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetErrorText(iError:INT; VAR cErrorText:STRING):INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetErrorText(int iError, byte[] cErrorText);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetLastError(iDevHnd : INT; VAR iErrorCode : INT; VAR cErrorText : STRING) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetLastError(int iDevHnd, int iErrorCode, string cErrorText);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_Scan(iScanOpt : INT; VAR SearchOpt : FEUSB_SCANSEARCH) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_Scan(int iScanOpt, ref FEUSB_SCANSEARCH_BYTE SearchOpt);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_ScanAndOpen(iScanOpt : INT; VAR pSearchOpt : FEUSB_SCANSEARCH) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_ScanAndOpen(int iScanOpt, ref FEUSB_SCANSEARCH pSearchOpt);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetScanListPara(iIndex : INT; cPara : STRING; Wert : POINTER) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetScanListPara(int iIndex, string cPara, byte[] cValue);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetScanListSize() : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetScanListSize();

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_ClearScanList();
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern void FEUSB_ClearScanList();

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_AddEventHandler(dwDeviceID : INT; VAR pInit : FEUSB_EVENT_INIT) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_AddEventHandler(int iPortHnd, FEUSB_EVENT_INIT pInit);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_DelEventHandler(dwDeviceID : INT; VAR pInit : FEUSB_EVENT_INIT) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_DelEventHandler(int iPortHnd, FEUSB_EVENT_INIT pInit);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_OpenDevice(Int64 dwDeviceID) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_OpenDevice(long dwDeviceID);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_CloseDevice(int iDevHnd) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_CloseDevice(int iDevHnd);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_IsDevicePresent(int iDevHnd) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_IsDevicePresent(int iDevHnd);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetDeviceList(iNext : INT) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetDeviceList(int iNext);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetDeviceHnd(dwDeviceID : INT) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetDeviceHnd(int dwDeviceID);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_GetDevicePara(iDeviceHnd : INT; cParaID : STRING; Value : POINTER) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_GetDevicePara(int iDeviceHnd, string cParaID, string cValue);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_SetDevicePara(iDeviceHnd : INT; cParaID : STRING; Value : POINTER) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_SetDevicePara(int iDeviceHnd, string cParaID, string cValue);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_Transceive(int iDevHnd, string cInterface,int iDir, string cSendData, int iSendLen, string cRecData, int iRecLen) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_Transceive(int iDevHnd, string cInterface, int iDir, string cSendData, int iSendLen, string cRecData, int iRecLen);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_Transmit(int iDevHnd, string cInterface, string cSendData, int iSendLen) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_Transmit(int iDevHnd, string cInterface, string cSendData, int iSendLen);

    /// <summary>
    /// Declaration Of FEUSB Callback-Function:
    /// FUNC FEUSB_Receive(int iDevHnd, string cInterface, string cRecData, int iRecLen) : INT;
    ///</summary>
    [DllImport("feisusb.dll", SetLastError = true)]
    private static extern int FEUSB_Receive(int iDevHnd, string cInterface, string cRecData, int iRecLen);

    /// <summary>
    /// Declaration Of COM-Port: GetDLLVersion
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern void FECOM_GetDLLVersion(byte[] cVersion);

    /// <summary>
    /// Declaration Of COM-Port: OpenPort
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_OpenPort(byte[] cPortNr);

    /// <summary>
    /// Declaration Of COM-Port: ClosePort
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_ClosePort(int iPortHnd);

    /// <summary>
    /// Declaration Of COM-Port: SetPortPara
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_SetPortPara(int iPortHnd, byte[] cPara, byte[] cValue);

    /// <summary>
    /// Declaration Of COM-Port: DoPortCmd
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_DoPortCmd(int iPortHnd, byte[] cCmd, byte[] cValue);

    /// <summary>
    /// FECOM_EVENT_INIT is passed by ref, but its Method field is static and so is not part of the
    /// struct's layout; only the three int fields reach the library.
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_AddEventHandler(int iPortHnd, ref FECOM_EVENT_INIT pInit);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_GetErrorText(int iErrorCode, ref String cErrorText);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_GetLastError(int iPortHnd, ref int iErrorCode, ref String cErrorText);

    /// <summary>
    /// Takes the port number as an int, unlike FECOM_OpenPort, which takes the port as byte text.
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_DetectPort(int iPortNr);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_DelEventHandler(int iPortHnd, ref FECOM_EVENT_INIT pInit);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_GetPortList(int iNext);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_GetPortPara(int iPortHnd, ref String cPara, ref String cValue);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_GetPortHnd(ref String cPortNr);

    /// <summary>
    /// The ref byte parameters here and in the two imports below take the first element of a byte
    /// array; the marshaler then passes the address of that element, so the library can read or
    /// write the following elements as one buffer.
    /// </summary>
    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_Transceive(int iPortHnd, ref byte cSendProt, int iSendLen, ref byte cRecProt, int iRecLen);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_Transmit(int iPortHnd, ref byte cSendProt, int iSendLen);

    [DllImport("fecomce_mc9090.dll", SetLastError = true)]
    private static extern int FECOM_Receive(int iPortHnd, ref byte cRecProt, int iRecLen);

    /// <summary>
    /// Declaration Of Reader: SetReaderPara
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_SetReaderPara(int iReaderHnd, byte[] cPara, byte[] cValue);

    /// <summary>
    /// Declaration Of Reader: GetDLLVersion
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern void FEISC_GetDLLVersion(byte[] cVersion);

    /// <summary>
    /// Declaration Of Reader: NewReader
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_NewReader(int iPortHnd);

    /// <summary>
    /// Declaration Of Reader: 0x66_ReaderInfo
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x66_ReaderInfo(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode,
        byte[] cVersion,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x65_SoftVersion
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x65_SoftVersion(
        int iReaderHnd,
        byte cBusAdr,
        byte[] cVersion,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: DeleteReader
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_DeleteReader(int iReaderHnd);

    /// <summary>
    /// Declaration Of Reader: 0x80_ReadConfBlock
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x80_ReadConfBlock(
        int iReaderHnd,
        byte cBusAdr,
        byte cConfAdr,
        byte[] cConfBlock,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x81_WriteConfBlock
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x81_WriteConfBlock(
        int iReaderHnd,
        byte cBusAdr,
        byte cConfAdr,
        byte[] cConfBlock,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x82_SaveConfBlock
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x82_SaveConfBlock(
        int iReaderHnd,
        byte cBusAdr,
        byte cConfAdr);

    /// <summary>
    /// Declaration Of Reader: 0x69_RFReset
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x69_RFReset(int iReaderHnd, byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0xB0_ISOCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xB0_ISOCmd(
        int iReaderHnd,
        byte cBusAdr,
        byte[] cReqData,
        int iReqLen,
        byte[] cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0xB2_ISOCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xB2_ISOCmd(
        int iReaderHnd,
        byte cBusAdr,
        byte[] cReqData,
        int iReqLen,
        byte[] cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: AddEventHandler
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_AddEventHandler(int iReaderHnd, ref FEISC_EVENT_INIT pInit);

    /// <summary>
    /// Declaration Of Reader: GetErrorText
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetErrorText(int iErrorCode, byte[] cErrorText);

    /// <summary>
    /// Declaration Of Reader: GetStatusText
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetStatusText(byte ucStatus, ref char cStatusText);

    /// <summary>
    /// Declaration Of Reader: DelEventHandler
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_DelEventHandler(int iReaderHnd, ref FEISC_EVENT_INIT pInit);

    /// <summary>
    /// Declaration Of Reader: SetCbPtr_ProtStr
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern void FEISC_SetCbPtr_ProtStr(byte[] cbPtr);

    /// <summary>
    /// Declaration Of Reader: GetReaderList
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetReaderList(int iNext);

    /// <summary>
    /// Declaration Of Reader: GetReaderPara
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetReaderPara(int iReaderHnd, ref char cPara, ref char cValue);

    /// <summary>
    /// Declaration Of Reader: InstallPlugIn
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_InstallPlugIn(int iReaderHnd, int iPlugInID, byte[] pPlugIn);

    /// <summary>
    /// Declaration Of Reader: RemovePlugIn
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_RemovePlugIn(int iReaderHnd, int iPlugInID);

    /// <summary>
    /// Declaration Of Reader: FEISC_StartAsyncTask
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_StartAsyncTask(int iReaderHnd, int iTaskID, ref FEISC_TASK_INIT pInit, byte[] pInput);

    /// <summary>
    /// Declaration Of Reader: FEISC_CancelAsyncTask
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_CancelAsyncTask(int iReaderHnd);

    /// <summary>
    /// Declaration Of Reader: FEISC_TriggerAsyncTask
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_TriggerAsyncTask(int iReaderHnd);

    /// <summary>
    /// Declaration Of Reader: FEISC_BuildSendProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_BuildSendProtocol(int iReaderHnd, byte cBusAdr, byte cCmdByte, ref byte cSendData, int iDataLen, ref byte cSendProt, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_BuildRecProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_BuildRecProtocol(int iReaderHnd, byte cBusAdr, byte cCmdByte, byte cStatus, ref byte cRecData, int iDataLen, ref byte cRecProt, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_SplitSendProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_SplitSendProtocol(int iReaderHnd, ref byte cSendProt, int iSendLen, ref byte cBusAdr, ref byte cCmdByte, ref byte cSendData, ref int iDataLen, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_SplitRecProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_SplitRecProtocol(int iReaderHnd, ref byte cRecProt, int iRecLen, ref byte cBusAdr, ref byte cCmdByte, ref byte cRecData, ref int iDataLen, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_Conv2StdProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_Conv2StdProtocol(ref byte cProt, int iLen);

    /// <summary>
    /// Declaration Of Reader: FEISC_Conv2AdvProtocol
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_Conv2AdvProtocol(ref byte cProt, int iLen);

    /// <summary>
    /// Declaration Of Reader: FEISC_GetLastSendProt
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetLastSendProt(int iReaderHnd, ref byte cSendProt, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_GetLastRecProt
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetLastRecProt(int iReaderHnd, ref byte cRecProt, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_GetLastState
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetLastState(int iReaderHnd, ref char cStateText);

    /// <summary>
    /// Declaration Of Reader: FEISC_GetLastRecProtLen
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetLastRecProtLen(int iReaderHnd);

    /// <summary>
    /// Declaration Of Reader: FEISC_GetLastError
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_GetLastError(int iReaderHnd, ref int iErrorCode, ref char cErrorText);

    /// <summary>
    /// Declaration Of Reader: FEISC_SendTransparent
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_SendTransparent(int iReaderHnd, ref byte cSendProt, int iSendLen, ref byte cRecProt, int iMaxRecLen, int iCheckSum, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_Transmit
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_Transmit(int iReaderHnd, ref byte cSendProt, int iSendLen, int iCheckSum, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: FEISC_Receive
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_Receive(int iReaderHnd, ref byte cRecProt, int iMaxRecLen, int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x18_Destroy
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x18_Destroy(
        int iReaderHnd,
        byte cBusAdr,
        byte ucMode,
        ref byte ucEPC,
        ref byte ucPW);

    /// <summary>
    /// Declaration Of Reader: 0x1A_Halt
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x1A_Halt(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x1B_ResetQuietBit
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x1B_ResetQuietBit(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x1C_EASRequest
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x1C_EASRequest(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x21_ReadBuffer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x21_ReadBuffer(
        int iReaderHnd,
        byte cBusAdr,
        byte cSets,
        ref byte cTrData,
        ref byte cRecSets,
        ref byte cRecDataSets,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x22_ReadBuffer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x22_ReadBuffer(
        int iReaderHnd,
        byte cBusAdr,
        int iSets,
        ref byte cTrData,
        ref int iRecSets,
        ref byte cRecDataSets,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x31_ReadDataBufferInfo
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x31_ReadDataBufferInfo(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cTabSize,
        ref byte cTabStart,
        ref byte cTabLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x32_ClearDataBuffer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x32_ClearDataBuffer(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x33_InitBuffer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x33_InitBuffer(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x34_ForceNotifyTrigger
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x34_ForceNotifyTrigger(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode);

    /// <summary>
    /// Declaration Of Reader: 0x52_GetBaud
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x52_GetBaud(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x55_StartFlashLoader
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x55_StartFlashLoader(
        int iReaderHnd);

    /// <summary>
    /// Declaration Of Reader: 0x55_StartFlashLoaderEx
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x55_StartFlashLoaderEx(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x63_CPUReset
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x63_CPUReset(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x64_SystemReset
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x64_SystemReset(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode);

    /// <summary>
    /// Declaration Of Reader: 0x68_ChannelAnalyze
    /// C#: Strings must be fixed length (2,2,1) etc.
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x68_ChannelAnalyze(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode,
        byte cRes1,
        byte cRes2,
        byte cRes3,
        int iRes4,
        ref int nData);

    /// <summary>
    /// Declaration Of Reader: 0x6A_RFOnOff
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6A_RFOnOff(
        int iReaderHnd,
        byte cBusAdr,
        byte cRF);

    /// <summary>
    /// Two imports share the 0x6B prefix: this one takes only handle and bus address, the next also
    /// takes mode, channel, period and two reserved bytes. Each entry point is taken from the
    /// method name, so a name missing from the library throws EntryPointNotFoundException on its
    /// first call.
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6B_InitNoiseThreshold(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Takes channel and period as separate arguments; nothing in this class builds these values.
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6B_CentralizedRFSync(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode,
        byte cTxChannel,
        int iTxPeriod,
        byte cRes1,
        byte cRes2);

    /// <summary>
    /// Declaration Of Reader: 0x6C_SetNoiseLevel
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6C_SetNoiseLevel(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cLevel,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x6D_GetNoiseLevel
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6D_GetNoiseLevel(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cLevel,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x6E_RdDiag
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6E_RdDiag(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode,
        ref byte cData);

    /// <summary>
    /// Declaration Of Reader: 0x6F_AntennaTuning
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x6F_AntennaTuning(
        int iReaderHnd,
        byte cBusAdr);

    /// <summary>
    /// Declaration Of Reader: 0x71_SetOutput
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x71_SetOutput(
        int iReaderHnd,
        byte cBusAdr,
        int iOS,
        int iOSF,
        int iOSTime,
        int iOutTime);

    /// <summary>
    /// Declaration Of Reader: 0x72_SetOutput
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x72_SetOutput(
        int iReaderHnd,
        byte cBusAdr,
        byte cMode,
        byte cOutN,
        ref byte pRecords);

    /// <summary>
    /// Declaration Of Reader: 0x74_ReadInput
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x74_ReadInput(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cInput);

    /// <summary>
    /// Declaration Of Reader: 0x75_AdjAntenna
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x75_AdjAntenna(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cValue,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x83_ResetConfBlock
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x83_ResetConfBlock(
        int iReaderHnd,
        byte cBusAdr,
        byte cConfAdr);

    /// <summary>
    /// Declaration Of Reader: 0x84_SetCFGMemLoc
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x84_SetCFGMemLoc(
        int iReaderHnd,
        byte cBusAdr,
        byte cMemAdr);

    /// <summary>
    /// Declaration Of Reader: 0x85_SetSysTimer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x85_SetSysTimer(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cTime,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x86_GetSysTimer
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x86_GetSysTimer(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cTime,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0x87_SetSystemDate
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x87_SetSystemDate(
        int iReaderHnd,
        byte cBusAdr,
        byte cCentury,
        byte cYear,
        byte cMonth,
        byte cDay,
        byte cTimezone,
        byte cHour,
        byte cMinute,
        int iMilliSecond);

    /// <summary>
    /// Declaration Of Reader: 0x88_GetSystemDate
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0x88_GetSystemDate(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cCentury,
        ref byte cYear,
        ref byte cMonth,
        ref byte cDay,
        ref byte cTimezone,
        ref byte cHour,
        ref byte cMinute,
        ref int iMilliSecond);

    /// <summary>
    /// Declaration Of Reader: 0xA0_RdLogin
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xA0_RdLogin(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cRd_PW,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0xA2_WriteMifareKeys
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xA2_WriteMifareKeys(
        int iReaderHnd,
        byte cBusAdr,
        byte c_Type,
        byte cAdr,
        ref byte cKey,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader 0xB1_ISOCust
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xB1_ISOCust(
        int iReaderHnd,
        byte cBusAdr,
        byte cMfr,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader 0xB3_EPCCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xB3_EPCCmd(
        int iReaderHnd,
        byte cBusAdr,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader 0xB4_EPC_UHF_Cmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xB4_EPC_UHF_Cmd(
        int iReaderHnd,
        byte cBusAdr,
        byte cMfr,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0xBC_CmdQueue
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xBC_CmdQueue(
        int iReaderHnd,
        int iMode,
        int iCmdNo,
        ref byte cCmdQueue,
        int iCmdQueueLen,
        ref FEISC_TASK_INIT pInit);

    /// <summary>
    /// Declaration Of Reader: 0xBD_ISOTranspCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xBD_ISOTranspCmd(
        int iReaderHnd,
        byte cBusAdr,
        int iMode,
        int iRspLength,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0xBE_ISOTranspCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xBE_ISOTranspCmd(
        int iReaderHnd,
        byte cBusAdr,
        int iMode,
        int iRspLength,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader: 0xBF_ISOTranspCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xBF_ISOTranspCmd(
        int iReaderHnd,
        byte cBusAdr,
        int iMode,
        int iRspLength,
        ref byte cReqData,
        int iReqLen,
        ref byte cRspData,
        ref int iRspLen,
        int iDataFormat);

    /// <summary>
    /// Declaration Of Reader 0xC0_SAMCmd
    /// </summary>
    [DllImport("feiscce_mc9090.dll", SetLastError = true)]
    private static extern int FEISC_0xC0_SAMCmd(
        int iReaderHnd, 
        int iSlot, 
        ref byte cReqData, 
        int iReqLen, 
        ref FEISC_TASK_INIT pInit);
    #endregion // dll-import

    #region Constructor and Dispose
    /// <summary>
    /// Allocates the shared buffers and nothing else; no library is touched and no port is opened
    /// until Initialize or InitializeUSB runs.
    /// </summary>
    public RFIDFeig()
    {
        New_Init();
    }

    /// <summary>
    /// Releases native handles if the object is collected while still open; because ReaderUnload
    /// sets the handles to -1, running it after an explicit unload closes nothing and returns -1.
    /// </summary>
    ~RFIDFeig()
    {
        ReaderUnload();
    }
    #endregion

    #region String conversion
    /// <summary>
    /// Converts each character to one byte; the array has the same length as the string, and a
    /// character above 255 makes Convert.ToByte throw OverflowException.
    /// </summary>
    public byte[] stringToByteArray(string str)
    {
        char[] ch = null;
        ch = str.ToCharArray();

        byte[] b = new byte[ch.Length];
        int i;
        for (i = 0; i <= ch.Length - 1; i++)
        {
            b[i] = Convert.ToByte(ch[i]);
        }
        return b;
    }

    /// <summary>
    /// Decodes the whole array as ASCII, including zero bytes, which become NUL characters; bytes
    /// above 0x7F decode as '?'.
    /// </summary>
    public string byteArrayToString(byte[] b)
    {
        string str = "";
        System.Text.ASCIIEncoding enc = null;
        enc = new System.Text.ASCIIEncoding();


        str = enc.GetString(b, 0, b.Length);
        return str;
    }
    #endregion

    #region Clear Arrays
    /// <summary>
    /// Sets every element between the array's bounds to an empty string; a null array throws
    /// NullReferenceException.
    /// </summary>
    public void ClearStringArray(ref string[] src)
    {
        int i;
        i = src.GetLowerBound(0);
        for (; i <= src.GetUpperBound(0); i++)
        {
            src[i] = "";
        }
    }

    /// <summary>
    /// Sets every element to the zero character.
    /// </summary>
    public void ClearCharArray(ref char[] src)
    {
        int i;
        i = src.GetLowerBound(0);
        for (; i <= src.GetUpperBound(0); i++)
        {
            src[i] = (char)0;
        }
    }

    /// <summary>
    /// Zeroes every element; the version and config methods use it so stale bytes from an earlier
    /// call do not mix into a new reply.
    /// </summary>
    public void ClearArray(ref byte[] src)
    {
        int i;
        i = src.GetLowerBound(0);
        for (; i <= src.GetUpperBound(0); i++)
        {
            src[i] = 0;
        }
    }

    #endregion

    #region Bytes-Strings
    /// <summary>
    /// Hex text of the bytes from BStart to BStop, both inclusive, two digits per byte: bytes
    /// {0x0A, 0xFF} with range 0..1 give "0AFF". A BStop below BStart yields an empty string.
    /// </summary>
    public string GetByteDataBufferToHex(byte[] Src, int BStart, int BStop)
    {
        string GetByteDataBufferToHex = string.Empty; int i; string csSrc;

        GetByteDataBufferToHex = "";
        for (i = BStart; i <= BStop; i++)
        {
            csSrc = ""; csSrc = Src[i].ToString("X");
            // ToString("X") gives one digit for values below 16, so a leading zero keeps every
            // byte at two characters; the block decoders cut the result at fixed offsets and rely
            // on that width.
            if (csSrc.Length == 1) { csSrc = "0" + csSrc; }
            GetByteDataBufferToHex = GetByteDataBufferToHex + csSrc;
        }
        return GetByteDataBufferToHex;
    }

    /// <summary>
    /// Reverses the characters: "ABC" becomes "CBA". WriteMifare uses it so that the last character
    /// of the data lands in the first data byte.
    /// </summary>
    public string GetInverted(string Data)
    {
        string GetInverted;
        int En;

        GetInverted = "";
        En = Data.Length - 1;
        for (; En >= 0; En += -1)
        {
            GetInverted = GetInverted + Data[En];
        }
        return GetInverted;
    }

    /// <summary>
    /// Same hex form as GetByteDataBufferToHex but from BStop down to BStart: {0x01, 0x02, 0x03}
    /// with range 0..2 gives "030201". ReadMifare reads 16-byte blocks this way, mirroring the
    /// reversal in WriteMifare.
    /// </summary>
    public string GetByteDataBufferToHexInverted(byte[] Src, int BStart, int BStop)
    {
        string GetByteDataBufferToHexInverted = string.Empty;
        int i;
        string Data;

        GetByteDataBufferToHexInverted = "";
        for (i = BStop; i >= BStart; i += -1)
        {
            Data = "";
            Data = Src[i].ToString("X");
            if (Data.Length == 1) Data = "0" + Data;
            GetByteDataBufferToHexInverted = GetByteDataBufferToHexInverted + Data;
        }
        return GetByteDataBufferToHexInverted;
    }

    /// <summary>
    /// Hex text of the first DataLen bytes; GetUID passes iRspLen so the text covers exactly the
    /// reply.
    /// </summary>
    public string GetByteBufferToHex(byte[] Src, int DataLen)
    {
        string GetByteBufferToHex = string.Empty;
        int i;
        string Data;

        GetByteBufferToHex = "";
        for (i = 0; i <= DataLen - 1; i++)
        {
            Data = ""; Data = Src[i].ToString("X");
            if (Data.Length == 1) Data = "0" + Data;
            GetByteBufferToHex = GetByteBufferToHex + Data;
        }
        return GetByteBufferToHex;
    }

    /// <summary>
    /// Two or more uppercase hex digits per character: "AB" gives "4142". "X2" is a minimum width,
    /// so a character above 0xFF gives more than two digits.
    /// </summary>
    public string ASCIIToHex(string Input)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char ch in Input)
        {
            sb.Append(Convert.ToInt32(ch).ToString("X2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Turns each pair of hex digits into one character: "4142" gives "AB". The loop stops at
    /// Length - 2, so a trailing odd digit is ignored ("41424" gives "AB"), and a non-hex pair
    /// makes Convert.ToByte throw FormatException.
    /// </summary>
    public string HexToASCII(string Input)
    {
        int n;
        StringBuilder sb = new StringBuilder();
        for (n = 0; n <= Input.Length - 2; n += 2)
        {
            sb.Append(Convert.ToChar(Convert.ToByte(Input.Substring(n, 2), 16)));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Decodes the full array, not just up to the first zero byte, so text read from a larger
    /// buffer keeps trailing NUL characters.
    /// </summary>
    public string ByteToASCII(byte[] arr)
    {
        ASCIIEncoding enc = new ASCIIEncoding();
        return enc.GetString(arr, 0, arr.Length);
    }

    /// <summary>
    /// Parses hex text, with or without a "0x" prefix: "FF" gives 255, and eight digits "FFFFFFFF"
    /// give -1 because the value is read as a 32-bit two's-complement number.
    /// </summary>
    public int HexToInt(string Input)
    {
        return Convert.ToInt32(Input, 16);
    }

    /// <summary>
    /// Two uppercase hex digits for each byte between the array's bounds; a 256-byte buffer
    /// therefore gives 512 characters, which GetReaderInfo cuts at fixed offsets.
    /// </summary>
    public string ByteToHex(byte[] src)
    {
        string ts = "";
        int i;
        string csSrc;

        ts = "";
        for (i = src.GetLowerBound(0); i <= src.GetUpperBound(0); i++)
        {
            csSrc = ""; csSrc = src[i].ToString("X2");
            if (csSrc.Length == 1) csSrc = "0" + csSrc;
            ts = ts + csSrc;
        }
        return ts;
    }

    /// <summary>
    /// Maps each signed byte to a character; a negative value makes Convert.ToChar throw
    /// OverflowException.
    /// </summary>
    public string SByteToASCII(sbyte[] Src)
    {
        string SByteToASCII = string.Empty;
        int i;
        string csSrc = "";

        for (i = Src.GetLowerBound(0); i <= Src.GetUpperBound(0); i++)
        {
            csSrc = "";
            csSrc = Convert.ToChar(Src[i]).ToString();
            SByteToASCII = SByteToASCII + csSrc;
        }
        return SByteToASCII;
    }

    /// <summary>
    /// Copies the characters of src into des from index 0 on; des must have at least src.Length
    /// elements, and the byte cast keeps only the low 8 bits of each character.
    /// </summary>
    public void ASCIIToByte(string src, ref byte[] des)
    {
        int i = 0;
        for (i = 1; i <= src.Length; i++)
        {
            des[i - 1] = (byte)Convert.ToChar(src.Substring(i - 1, 1));
        }
    }

    /// <summary>
    /// Like ASCIIToByte but returns a new array of exactly src.Length bytes.
    /// </summary>
    public byte[] GetDynASCIIByte(string src)
    {
        byte[] GetDynASCIIByte = null;
        int i = 0;

        GetDynASCIIByte = new byte[src.Length];

        i = 1;
        for (; i <= src.Length; i++)
        {
            GetDynASCIIByte[i - 1] = (byte)Convert.ToChar(src.Substring(i - 1, 1));
        }
        return GetDynASCIIByte;
    }

    /// <summary>
    /// Returns a 256-byte array with the string's low bytes at the start and zeros after it, so the
    /// text passed to the native parameter calls is followed by zero bytes. A string longer than
    /// 256 characters throws IndexOutOfRangeException.
    /// </summary>
    public byte[] GetASCIIByte(string src)
    {
        int i = 0;
        byte[] m = null;
        m = new byte[256];
        for (i = 0; i <= src.Length - 1; i++)
        {
            m[i] = (byte)Convert.ToChar(src.Substring(i, 1));
        }
        return m;
    }

    /// <summary>
    /// Returns src.ToCharArray(); the array allocated first is replaced and has no effect on the
    /// result.
    /// </summary>
    public char[] GetASCIIChar(string src)
    {
        char[] GetASCIIChar;
        // For an empty string the size src.Length - 1 is -1, and the allocation throws
        // OverflowException before ToCharArray runs.
        GetASCIIChar = new char[src.Length - 1];
        GetASCIIChar = src.ToCharArray();
        return GetASCIIChar;
    }
    #endregion

    #region Control-Flow-Methodes

    /// <summary>
    /// Sends the command text "GetRTS" to the open serial port; on success the 17-byte reply in
    /// Value_Array is decoded and trimmed, otherwise the result is empty. All of the port-line
    /// methods act on iPortHnd and so only make sense after Initialize.
    /// </summary>
    public string GetRTS()
    {
        string GetRTS = string.Empty;
        GetRTS = "";
        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetRTS"), Value_Array);
        if (R_Result == 0)
        {
            GetRTS = ByteToASCII(Value_Array).Trim();
        }
        return GetRTS;
    }

    /// <summary>
    /// cmd is sent as the value text, for example "ON" as SetOn does; the result is true only when
    /// the library returns 0.
    /// </summary>
    public bool SetRTS(string cmd)
    {
        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("SetRTS"), GetASCIIByte(cmd));
        return (R_Result == 0);
    }

    public bool SetDTR(string cmd)
    {
        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("SetDTR"), GetASCIIByte(cmd));
        return (R_Result == 0);
    }

    /// <summary>
    /// Same pattern as GetRTS for the DTR line.
    /// </summary>
    public string GetDTR()
    {
        string GetDTR = string.Empty;
        GetDTR = "";

        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetDTR"), Value_Array);
        if (R_Result == 0)
        {
            GetDTR = ByteToASCII(Value_Array).Trim();
        }
        return GetDTR;
    }

    /// <summary>
    /// Unlike the other Get methods, this one decodes with Encoding.Default and does not trim, so
    /// the result always has 17 characters, including any trailing zero characters.
    /// </summary>
    public string GetCTS()
    {
        string GetCTS = string.Empty;
        GetCTS = "";

        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetCTS"), Value_Array);
        if (R_Result == 0)
        {
            GetCTS = System.Text.Encoding.Default.GetString(Value_Array, 0, Value_Array.Length);
        }
        return GetCTS;
    }

    /// <summary>
    /// Same pattern as GetRTS for the DSR line.
    /// </summary>
    public string GetDSR()
    {
        string GetDSR = string.Empty;
        GetDSR = "";

        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetDSR"), Value_Array);
        if (R_Result == 0)
        {
            GetDSR = ByteToASCII(Value_Array).Trim();
        }
        return GetDSR;
    }

    /// <summary>
    /// Same pattern as GetRTS for the DCD line.
    /// </summary>
    public string GetDCD()
    {
        string GetDCD = string.Empty;
        GetDCD = "";

        R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetDCD"), Value_Array);
        if (R_Result == 0)
        {
            GetDCD = ByteToASCII(Value_Array).Trim();
        }
        return GetDCD;
    }

    /// <summary>
    /// Reports true when the CTS line is not reported as on, and passes the same value to
    /// IsReaderDown.
    /// </summary>
    public bool NotCTS()
    {
        bool NotCTS = false;
        string Data = string.Empty;
        NotCTS = false;
        // The return code is not checked, so the test reads whatever Value_Array holds after the
        // call, including text from an earlier port command if this one wrote nothing.
        FECOM_DoPortCmd(iPortHnd, GetASCIIByte("GetCTS"), Value_Array);
        Data = System.Text.Encoding.Default.GetString(Value_Array, 0, Value_Array.Length);
        // A reply containing "ON" gives false; "OFF" does not contain the substring "ON" and gives
        // true.
        NotCTS = (Data.IndexOf("ON") == -1);

        if (IsReaderDown != null)
            IsReaderDown(NotCTS);
        return NotCTS;
    }

    /// <summary>
    /// Tries up to three times to find CTS on. After each failed check it raises DTR and RTS
    /// through SetOn, and it stops at the first check that finds CTS on. The outcome is also stored
    /// in LastCTS.
    /// </summary>
    public bool CheckReaderCTS()
    {
        bool CheckReaderCTS = false;
        int i = 0;
        LastCTS = false;
        for (i = 1; i <= 3; i++)
        {
            // Pumps pending window messages before each attempt, so UI event handlers can run
            // inside this method.
            Application.DoEvents();
            if (NotCTS())
            {
                SetOn();
                CheckReaderCTS = false;
            }
            else
            {
                CheckReaderCTS = true;
            }
            if (CheckReaderCTS) break;
        }
        LastCTS = CheckReaderCTS;
        return CheckReaderCTS;
    }

    /// <summary>
    /// Sets both DTR and RTS to "ON". Both port commands run before the results are combined, so
    /// RTS is set even when DTR fails; the result is true only if both succeed.
    /// </summary>
    public bool SetOn()
    {
        bool DTR=false,RTS=false;
        DTR = (FECOM_DoPortCmd(iPortHnd, GetASCIIByte("SetDTR"), GetASCIIByte("ON")) == 0);
        RTS = (FECOM_DoPortCmd(iPortHnd, GetASCIIByte("SetRTS"), GetASCIIByte("ON")) == 0);
        
        return (DTR & RTS);
    }

    /// <summary>
    /// Empty handler with the DelgOnMessage signature.
    /// </summary>
    public void OnConnect(IntPtr wParam, IntPtr lParam) { }
    #endregion // Control-Flow-Methodes

    #region Initialisierung

    /// <summary>
    /// Returns the USB library's presence result for iPortHnd, which holds a USB device handle only
    /// after InitializeUSB has succeeded.
    /// </summary>
    public int IsUSB()
    {
        return (FEUSB_IsDevicePresent(iPortHnd));
    }

    /// <summary>
    /// Opens the first USB reader found. It creates a reader object, scans and opens the device,
    /// then stores the device handle in the reader's PortHnd parameter. On any failure it releases
    /// what was created and returns false.
    /// </summary>
    public bool InitializeUSB()
    {
        bool InitializeUSB = false;
        // A default struct: iMask is 0 and the string fields are null, so the scan is started
        // without search filters set from here.
        FEUSB_SCANSEARCH SearchOpt = new FEUSB_SCANSEARCH();;
        InitializeUSB = false;
        IsActive = false;
        // Handles are reset and IsUSBPort is set before anything opens, so a failure at any step
        // lets ReaderUnload close through the USB library and skip handles that were never opened.
        iReaderHnd = -1;
        iPortHnd = -1;
        IsUSBPort = true;
        // The reader object is created with iDataType (0) as its argument; the real port is
        // attached afterwards through the PortHnd parameter.
        iReaderHnd = FEISC_NewReader(iDataType);
        if (iReaderHnd > 0)
        {
            if (GetReaderText != null) GetReaderText("iReaderHnd = OK");
            // The scan list is emptied first, then FEUSB_SCAN_FIRST opens a device from a fresh
            // scan; a handle above 0 means success.
            FEUSB_ClearScanList();
            iPortHnd = FEUSB_ScanAndOpen(FEUSB_SCAN_FIRST, ref SearchOpt);
            if (iPortHnd > 0)
            {
                if (GetReaderText != null) GetReaderText("iPortHnd = OK");
                // The handle goes in as decimal text, for example 3 becomes "3" followed by zero
                // bytes. The result of this call is kept in R_Result but does not change the
                // return value.
                R_Result = FEISC_SetReaderPara(iReaderHnd, GetASCIIByte("PortHnd"), GetASCIIByte(iPortHnd.ToString()));
                InitializeUSB = true;
            }
            else
            {
                // On a failed open the negative handle is the USB error code; its library text
                // goes to GetReaderText.
                GetFeigErrorTextUSB(iPortHnd);
            }
        }
        IsActive = InitializeUSB;
        // On failure this also deletes the reader object created above, so no handle is left open.
        if (!IsActive) { ReaderUnload(); }

        return InitializeUSB;
    }

    /// <summary>
    /// Opens the serial port named by Port and binds it to a new reader object. It writes timing
    /// and port settings, then raises DTR and RTS. The return value only reports whether both
    /// handles were created; the settings calls do not affect it.
    /// </summary>
    public bool Initialize(string Port)
    {
        bool Initialize = false;
        Initialize = false;
        IsActive = false;
        iReaderHnd = -1;
        iPortHnd  = -1;
        IsUSBPort = false;
        iReaderHnd = FEISC_NewReader(iDataType);

        if (iReaderHnd > 0)
        {
            if (GetReaderText != null)GetReaderText("iReaderHnd = OK");
            // The port name is sent as a 256-byte zero-padded buffer; the 4-byte array from
            // New_Init is replaced here.
            My_ComArray = GetASCIIByte(Port);
            iPortHnd = FECOM_OpenPort(My_ComArray);

            if (iPortHnd > 0)
            {
                if (GetReaderText != null) GetReaderText("iPortHnd = OK");
                // The handle is given to the reader as decimal text, followed by two timing
                // parameters given as the texts "10" and "100".
                R_Result = FEISC_SetReaderPara(iReaderHnd, GetASCIIByte("PortHnd"), GetASCIIByte(iPortHnd.ToString()));
                R_Result = FEISC_SetReaderPara(iReaderHnd, GetASCIIByte("PowerOnTime"), GetASCIIByte("10"));
                R_Result = FEISC_SetReaderPara(iReaderHnd, GetASCIIByte("WaitAfterPowerOn"), GetASCIIByte("100"));

                // Baud rate, frame format and timeout come from sBaud, sFrame and sTimeout
                // ("38400", "8E1", "1000" by default). Each call overwrites R_Result, so after
                // this block R_Result only holds the result of the SetDTR command below.
                R_Result = FECOM_SetPortPara(iPortHnd, GetASCIIByte("Baud"), GetASCIIByte(sBaud));
                R_Result = FECOM_SetPortPara(iPortHnd, GetASCIIByte("Frame"), GetASCIIByte(sFrame));
                R_Result = FECOM_SetPortPara(iPortHnd, GetASCIIByte("Timeout"), GetASCIIByte(sTimeout));
                R_Result = FECOM_SetPortPara(iPortHnd, GetASCIIByte("CharTimeoutMpy"), GetASCIIByte("9"));
                R_Result = FECOM_DoPortCmd(iPortHnd, GetASCIIByte("SetDTR"), GetASCIIByte("ON"));
                // Set even if the parameter calls above failed; their failures are not reported.
                Initialize = true;
            }
            else
            {
                if (GetReaderText != null) GetReaderText("iPortHnd = ERROR");
            }
        }
        else
        {
            if (GetReaderText != null) GetReaderText("iReaderHnd = ERROR");
        }
        IsActive = Initialize;

        // On failure any handle already opened is released; on success SetOn raises DTR and RTS,
        // repeating the DTR command sent above.
        if (!IsActive) { ReaderUnload(); }
        else
        {
            SetOn();
        }
        return Initialize;
    }

    /// <summary>
    /// Closes the port with the library it was opened through (IsUSBPort), then deletes the reader
    /// object. It returns the status of the last native call made, or -1 when neither handle was
    /// open. Handles go back to -1 and IsActive to false.
    /// </summary>
    public int ReaderUnload()
    {
        int ReaderUnload = 0;
        ReaderUnload = -1;

        if (iPortHnd > 0)
        {
            // When both handles are open, the port close result is overwritten by the delete
            // result below, so a failed close is not visible in the return value.
            if (IsUSBPort) ReaderUnload = FEUSB_CloseDevice(iPortHnd);
            else ReaderUnload = FECOM_ClosePort(iPortHnd);
            iPortHnd = -1;
        }

        if (iReaderHnd > 0) ReaderUnload = FEISC_DeleteReader(iReaderHnd);
        iReaderHnd = -1;
        IsActive = false;
        return ReaderUnload;
    }
    #endregion

    #region UID
    /// <summary>
    /// Reads the reader's software version into a cleared Read_Array, reports the status text, and
    /// returns true only for status 0.
    /// </summary>
    public bool GetSoftwareVersion()
    {
        SoftwareInfo = "";
        ClearArray(ref Read_Array);
        R_Result = FEISC_0x65_SoftVersion(iReaderHnd, cBusAdr, Read_Array,iDataType);
        // GetErrorText runs for every status, including 0, so GetReaderText also receives "0/OK".
        GetErrorText(R_Result);
        SoftwareInfo = "Software Revision" + "\r\n" +
                       "Hardware Type" + "\r\n" + "Reader Firmware" + "\r\n" +
                       "Transponder Types";
        SoftwareInfo = ByteToHex(Read_Array);
        // The final value is the first 16 hex characters, i.e. the first 8 reply bytes; the label
        // text assigned above is overwritten. Because the buffer was cleared, a failed call leaves
        // sixteen '0' characters.
        SoftwareInfo = SoftwareInfo.Substring(0, 16);
        return (R_Result == 0);
    }

    /// <summary>
    /// Asks the reader for an information record, with index sent as the mode byte. It decodes
    /// fixed positions of the reply into InfoReader[0] to [3] and returns true for status 0.
    /// Read_Array is not cleared first, so on failure the entries show bytes from an earlier reply.
    /// </summary>
    public bool GetReaderInfo(byte index)
    {
        string StrData = "";
        int iTyp;
        ClearStringArray(ref InfoReader);
        R_Result = FEISC_0x66_ReaderInfo(iReaderHnd, cBusAdr, index, Read_Array, iDataType);
        GetErrorText(R_Result);
        // The 256-byte buffer becomes 512 hex characters, two per byte, so character offset 2n
        // corresponds to byte n.
        StrData = ByteToHex(Read_Array);
        // Characters 0–5 are bytes 0–2, 6–7 byte 3, 8–9 byte 4 and 10–13 bytes 5–6. Reply 01 02 03
        // 0A 4A 00 08 gives "Software Revision:010203", "Hardware Type:= 0x0A", reader type 0x4A =
        // 74, and "Transponder Types:0008".
        InfoReader[0] = "Software Revision:" + StrData.Substring(0, 6);
        InfoReader[1] = "Hardware Type:= 0x" + StrData.Substring(6, 2);
        // The reader type is parsed as true hex, so "4A" is 74, which GetReaderTyp resolves
        // through the FEDM_ISC_TYPE_ISCMR100 case.
        iTyp = Convert.ToInt32("0x" + StrData.Substring(8, 2), 16);
        InfoReader[2] = "Reader Type:" + iTyp.ToString() + " / " + GetReaderTyp(iTyp);
        InfoReader[3] = "Transponder Types:" + StrData.Substring(10, 4);
        return (R_Result == 0);
    }

    /// <summary>
    /// Fills COMVersion and ISCVersion, then decodes a freshly cleared Read_Array into ReaderInfo,
    /// so ReaderInfo holds zero characters only; the result is 0 in every case.
    /// </summary>
    int CheckFeigVersion()
    {
        int CheckFeigVersion = 0;
        CheckFeigVersion = 0;
        // Each version call decodes Read_Array right after filling it, so taking the two versions
        // one after the other from the same buffer is fine; the strings do not share storage.
        COMVersion = GetCOMDLLVersion();
        ISCVersion = GetISCDLLVersion();
        ClearArray(ref Read_Array);
        CheckFeigVersion = 0;
        ReaderInfo = ByteToASCII(Read_Array);
        return CheckFeigVersion;
    }

    /// <summary>
    /// Fills Read_Array with the serial library's version and decodes the whole 256-byte buffer, so
    /// the text is followed by any bytes left in the buffer by earlier calls.
    /// </summary>
    public string GetCOMDLLVersion()
    {
        string GetCOMDLLVersion = "";
        GetCOMDLLVersion = "";
        if (GetReaderText != null) GetReaderText("GetCOMDLLVersion");
        FECOM_GetDLLVersion(Read_Array);
        GetCOMDLLVersion = ByteToASCII(Read_Array);
        return GetCOMDLLVersion;
    }

    /// <summary>
    /// Same as GetCOMDLLVersion for the reader library.
    /// </summary>
    public string GetISCDLLVersion()
    {
        string GetISCDLLVersion = "";
        GetISCDLLVersion = "";
        if (GetReaderText != null) GetReaderText("GetISCDLLVersion");
        FEISC_GetDLLVersion(Read_Array);
        GetISCDLLVersion = ByteToASCII(Read_Array);
        return GetISCDLLVersion;
    }
    #endregion

    #region ISOCmd
    /// <summary>
    /// Writes Blaenge blocks, starting at block BNr, to the transponder whose UID is in UIDNr (16
    /// hex characters), in addressed mode. Each block takes four characters of Data, one byte per
    /// character. Index 1 with two blocks swaps the blocks, Index 2 with 8 or 32 blocks reverses
    /// their order, and other combinations write Data as given. Only the status decides the return
    /// value.
    /// </summary>
    public bool WriteTagBlock( byte BNr, byte Blaenge, string Data, int Index)
    {
        bool WriteTagBlock = false;
        string NewData;
        int i;
        int BLen;
        i = 0;
        string csUID="";
        csUID = UIDNr;
        // BLen is the last index of the request: a 13-byte header plus Blaenge * 4 data bytes. For
        // Blaenge 2, BLen = 16 + 1 * 4 = 20, the array has 21 bytes and data fills indices 13 to
        // 20, i.e. 8 bytes.
        BLen = (16 + (Blaenge - 1) * 4);

        Write_Array = new byte[BLen+1];
        Write_Array[0] = 0x24;
        Write_Array[1] = FEDM_ISC_ISO_MODE_ADR;
        // Each pair of UID hex characters becomes one request byte in text order, so UIDNr
        // "A1B2..." puts 0xA1 in byte 2 and 0xB2 in byte 3. UIDNr needs at least 16 characters or
        // the indexing throws IndexOutOfRangeException, and non-hex pairs throw FormatException.
        Write_Array[2] = Convert.ToByte("0x" + csUID[0] + csUID[1], 16);
        Write_Array[3] = Convert.ToByte("0x" + csUID[2] + csUID[3], 16);
        Write_Array[4] = Convert.ToByte("0x" + csUID[4] + csUID[5], 16);
        Write_Array[5] = Convert.ToByte("0x" + csUID[6] + csUID[7], 16);
        Write_Array[6] = Convert.ToByte("0x" + csUID[8] + csUID[9], 16);
        Write_Array[7] = Convert.ToByte("0x" + csUID[10] + csUID[11], 16);
        Write_Array[8] = Convert.ToByte("0x" + csUID[12] + csUID[13], 16);
        Write_Array[9] = Convert.ToByte("0x" + csUID[14] + csUID[15], 16);
        Write_Array[10] = BNr;
        Write_Array[11] = Blaenge;
        // The value 4 here matches the four characters per block that the data loop below copies.
        Write_Array[12] = 4;
        // Pads Data with spaces up to Blaenge * 4 characters; longer Data is cut, because the copy
        // loop stops at BLen.
        for (i=Data.Length; i <= (Blaenge*4)-1; i++)
        {
            Data = Data + " ";
        }
        //Byte-getausched
        if (Index == 1 && Blaenge == 2)
        {
            // With two 4-character blocks the halves trade places: "ABCDEFGH" becomes "EFGHABCD".
            NewData = Data.Substring(4, 4) + Data.Substring(0, 4);
            Data = NewData;
        }

        //32-Byte-getausched
        if (Index == 2)
        {
            if (Blaenge == 8)
            {
                // Eight blocks are reassembled from the last 4-character group to the first, so
                // block 7's text is written into block 0 and so on.
                NewData = Data.Substring(28, 4) + Data.Substring(24, 4) + Data.Substring(20, 4) + Data.Substring(16, 4) +
                        Data.Substring(12, 4) + Data.Substring(8, 4) + Data.Substring(4, 4) + Data.Substring(0, 4);
                Data = NewData;
            }
            if (Blaenge == 32)
            {
                // The same reversal for 32 blocks, using all 128 characters in groups of four.
                NewData = Data.Substring(124, 4) + Data.Substring(120, 4) + Data.Substring(116, 4) + Data.Substring(112, 4) +
                       Data.Substring(108, 4) + Data.Substring(104, 4) + Data.Substring(100, 4) + Data.Substring(96, 4) +
                       Data.Substring(92, 4) + Data.Substring(88, 4) + Data.Substring(84, 4) + Data.Substring(80, 4) +
                       Data.Substring(76, 4) + Data.Substring(72, 4) + Data.Substring(68, 4) + Data.Substring(64, 4) +
                       Data.Substring(60, 4) + Data.Substring(56, 4) + Data.Substring(52, 4) + Data.Substring(48, 4) +
                       Data.Substring(44, 4) + Data.Substring(40, 4) + Data.Substring(36, 4) + Data.Substring(32, 4) +
                       Data.Substring(28, 4) + Data.Substring(24, 4) + Data.Substring(20, 4) + Data.Substring(16, 4) +
                       Data.Substring(12, 4) + Data.Substring(8, 4) + Data.Substring(4, 4) + Data.Substring(0, 4);
                Data = NewData;
            }
        }
        // Copies one character per byte into indices 13 to BLen; a character above 255 keeps only
        // its low byte.
        for (i = 13; i <= BLen; i++)
        {
            Write_Array[i] = (byte)Convert.ToChar(Data[i - 13]);
        }
        // The request goes out with the whole array length as iReqLen, so the array size computed
        // from Blaenge is the length the reader receives.
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, Write_Array, Write_Array.Length, cRspData, ref iRspLen, iDataType);

        WriteTagBlock = (R_Result==0);
        return WriteTagBlock;
    }

    /// <summary>
    /// Writes Blaenge blocks of two characters each, starting at block BNr, into the user memory
    /// bank of a transponder with a 24-hex-character UID. Index 1 with two blocks swaps them; Index
    /// 2 with 8 or 32 blocks reverses their order. Returns false at once if UIDNr is not 24
    /// characters long.
    /// </summary>
    public bool WriteTagBlock24(byte BNr, byte Blaenge, string Data, int Index)
    {
        bool WriteTagBlock24 = false;
        string NewData = string.Empty;
        int i;
        int BLen;
        i = 0;

        if (UIDNr.Length != 24) return false;

        // A 20-byte header plus Blaenge * 2 data bytes: for Blaenge 8, BLen = 20 + 16 - 1 = 35,
        // the array has 36 bytes and data fills indices 20 to 35.
        BLen = (20 + Blaenge * 2 - 1);
        Write_Array = new byte[BLen+1];

        // The first three header bytes are fixed; the twelve UID bytes follow from index 3, taken
        // two hex characters at a time.
        Write_Array[0] = 0x24;
        Write_Array[1] = 0x31;
        Write_Array[2] = 0x0C;
        Write_Array[3] = Convert.ToByte("0x" + UIDNr[0] + UIDNr[1], 16);
        Write_Array[4] = Convert.ToByte("0x" + UIDNr[2] + UIDNr[3], 16);
        Write_Array[5] = Convert.ToByte("0x" + UIDNr[4] + UIDNr[5], 16);
        Write_Array[6] = Convert.ToByte("0x" + UIDNr[6] + UIDNr[7], 16);
        Write_Array[7] = Convert.ToByte("0x" + UIDNr[8] + UIDNr[9], 16);
        Write_Array[8] = Convert.ToByte("0x" + UIDNr[10] + UIDNr[11], 16);
        Write_Array[9] = Convert.ToByte("0x" + UIDNr[12] + UIDNr[13], 16);
        Write_Array[10] = Convert.ToByte("0x" + UIDNr[14] + UIDNr[15], 16);
        Write_Array[11] = Convert.ToByte("0x" + UIDNr[16] + UIDNr[17], 16);
        Write_Array[12] = Convert.ToByte("0x" + UIDNr[18] + UIDNr[19], 16);
        Write_Array[13] = Convert.ToByte("0x" + UIDNr[20] + UIDNr[21], 16);
        Write_Array[14] = Convert.ToByte("0x" + UIDNr[22] + UIDNr[23], 16);
        // Bank number, then a zero byte, first block and block count, in the same order as the
        // read request of ReadTagBlock24.
        Write_Array[15] = FEDM_ISC_ISO_BANK_USER_MEMORY;
        Write_Array[16] = 0;
        Write_Array[17] = BNr;
        Write_Array[18] = Blaenge;
        // The value 2 matches the two characters per block that the data loop copies.
        Write_Array[19] = 2;

        // Pads Data with spaces to Blaenge * 2 characters; the copy loop ignores any characters
        // beyond that.
        for (i = Data.Length; i <= (Blaenge * 2) - 1; i++)
        {
            Data = Data + " ";
        }
        //Byte-getausched
        if (Index == 1 && Blaenge == 2)
        {
            // With two 2-character blocks the blocks swap: "ABCD" becomes "CDAB".
            NewData = Data.Substring(2, 2) + Data.Substring(0, 2);
            Data = NewData;
        }

        //32-Byte-getausched
        if (Index == 2)
        {       
            if (Blaenge == 8)
            {
                // Eight blocks are reassembled from the last 2-character group to the first.
                NewData = Data.Substring(14, 2) + Data.Substring(12, 2) + Data.Substring(10, 2) + Data.Substring(8, 2) +
                    Data.Substring(6, 2) + Data.Substring(4, 2) + Data.Substring(2, 2) + Data.Substring(0, 2);
                Data = NewData;
            }
            if (Blaenge == 32)
            {
                // The same reversal for 32 blocks over 64 characters.
                NewData = Data.Substring(62, 2) + Data.Substring(60, 2) + Data.Substring(58, 2) + Data.Substring(56, 2) +
                   Data.Substring(54, 2) + Data.Substring(52, 2) + Data.Substring(50, 2) + Data.Substring(48, 2) +
                   Data.Substring(46, 2) + Data.Substring(44, 2) + Data.Substring(42, 2) + Data.Substring(40, 2) +
                   Data.Substring(38, 2) + Data.Substring(36, 2) + Data.Substring(34, 2) + Data.Substring(32, 2) +
                   Data.Substring(30, 2) + Data.Substring(28, 2) + Data.Substring(26, 2) + Data.Substring(24, 2) +
                   Data.Substring(22, 2) + Data.Substring(20, 2) + Data.Substring(18, 2) + Data.Substring(16, 2) +
                   Data.Substring(14, 2) + Data.Substring(12, 2) + Data.Substring(10, 2) + Data.Substring(8, 2) +
                   Data.Substring(6, 2) + Data.Substring(4, 2) + Data.Substring(2, 2) + Data.Substring(0, 2);
                Data = NewData;
            }
        }
        // Copies one character per byte into indices 20 to BLen.
        for (i = 20; i <= BLen; i++)
        {
            Write_Array[i] = (byte)Convert.ToChar(Data[i - 20]);
        }
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, Write_Array, Write_Array.Length, cRspData, ref iRspLen, iDataType);

        WriteTagBlock24 = (R_Result == 0);
        return WriteTagBlock24;
    }

    /// <summary>
    /// ReadTagBlock des ISO24-Transponders
    /// </summary>
    /// <param name="BNr">Blocknummer</param>
    /// <param name="BLaenge">Blocklänge</param>
    /// <param name="Index">0=Normal, 1=Byteswapping, 2=Blockswapping</param>
    /// <returns></returns>
    public bool ReadTagBlock24(byte BNr, byte BLaenge, int Index)
    {
        // Reads BLaenge blocks from the user memory bank of a transponder with a 24-character UID
        // and decodes them into BlockDataHex and BlockDataAScII. The reply layout assumed here is
        // a block count in byte 0 and 3-byte records from byte 3 on, of which the first two bytes
        // are data.
        bool R_OK = false;
        int loop = 0;
        // d0 and d1 mark the two data bytes of the first record; each loop step moves both by 3,
        // the record width.
        int d0 = 3, d1 = 4;
        string SwappedHex = "";
        
        BlockDataHex = "";
        // A fresh 512-byte buffer, so bytes from a previous, longer reply cannot appear in this
        // decode.
        cRspData = new byte[512];
        R_Result = -1;

        // Checked before any request is built; with another length the method returns false
        // without touching the reader, and R_Result stays -1.
        if (UIDNr.Length != 24) return false;
    
        UID_Array24[0] = 0x23;
        UID_Array24[1] = 0x31;
        UID_Array24[2] = 0x0C;
        UID_Array24[3] = Convert.ToByte("0x" + UIDNr[0] + UIDNr[1], 16);
        UID_Array24[4] = Convert.ToByte("0x" + UIDNr[2] + UIDNr[3], 16);
        UID_Array24[5] = Convert.ToByte("0x" + UIDNr[4] + UIDNr[5], 16);
        UID_Array24[6] = Convert.ToByte("0x" + UIDNr[6] + UIDNr[7], 16);
        UID_Array24[7] = Convert.ToByte("0x" + UIDNr[8] + UIDNr[9], 16);
        UID_Array24[8] = Convert.ToByte("0x" + UIDNr[10] + UIDNr[11], 16);
        UID_Array24[9] = Convert.ToByte("0x" + UIDNr[12] + UIDNr[13], 16);
        UID_Array24[10] = Convert.ToByte("0x" + UIDNr[14] + UIDNr[15], 16);
        UID_Array24[11] = Convert.ToByte("0x" + UIDNr[16] + UIDNr[17], 16);
        UID_Array24[12] = Convert.ToByte("0x" + UIDNr[18] + UIDNr[19], 16);
        UID_Array24[13] = Convert.ToByte("0x" + UIDNr[20] + UIDNr[21], 16);
        UID_Array24[14] = Convert.ToByte("0x" + UIDNr[22] + UIDNr[23], 16);
        UID_Array24[15] = FEDM_ISC_ISO_BANK_USER_MEMORY;
        UID_Array24[16] = 0;
        UID_Array24[17] = BNr;  //Erster Datenblock 0x00
        UID_Array24[18] = BLaenge;   //Anzahl der Datenblöcke
        iRspLen = 0;
        // Sends all 19 bytes of UID_Array24; iRspLen was zeroed above and receives the reply
        // length.
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, UID_Array24, 19, cRspData, ref iRspLen, iDataType);

        if (R_Result == 0)
        {
            if (iRspLen > 0)
            {
                if (Index == 0 || Index == 1)
                {
                    // The block count is taken from reply byte 0, not from BLaenge. With count 2,
                    // Index 0 gives the hex of bytes 3–4 followed by bytes 6–7, while Index 1
                    // prepends each record and gives bytes 6–7 first.
                    for (loop = 1; loop <= cRspData[0]; loop++)
                    {
                        if (Index == 0) BlockDataHex = BlockDataHex + GetByteDataBufferToHex(cRspData, d0, d1);
                        if (Index == 1) BlockDataHex = GetByteDataBufferToHex(cRspData, d0, d1) + BlockDataHex;
                        d0 = d0 + 3;
                        d1 = d1 + 3;
                    }
                    // The hex is read back as text, two digits per character, which returns the
                    // characters a write stored one per byte.
                    BlockDataAScII = HexToASCII(BlockDataHex);
                }


                if (Index == 2)
                    if (BLaenge == 8)
                    {
                        // For Index 2 the loop above did not run, so d0 is still 3. The hex from
                        // byte 3 to the end has 6 characters per record, and the 4-character data
                        // groups at offsets 0, 6, ..., 42 are taken in reverse order. The reply
                        // must reach at least 23 bytes past byte 3, or Substring throws
                        // ArgumentOutOfRangeException.
                        BlockDataHex = GetByteDataBufferToHex(cRspData, d0, iRspLen - 1);
                        SwappedHex = BlockDataHex.Substring(42, 4) + BlockDataHex.Substring(36, 4) + BlockDataHex.Substring(30, 4) + BlockDataHex.Substring(24, 4) +
                                BlockDataHex.Substring(18, 4) + BlockDataHex.Substring(12, 4) + BlockDataHex.Substring(6, 4) + BlockDataHex.Substring(0, 4);
                        BlockDataAScII = HexToASCII(SwappedHex);
                    }

                if (Index == 2)
                    if (BLaenge == 32)
                    {
                        BlockDataHex = GetByteDataBufferToHex(cRspData, d0, iRspLen - 1);
                        // The same reversal for 32 records, offsets 0 to 186 in steps of 6, which
                        // needs at least 190 hex characters (95 bytes) after byte 3.
                        SwappedHex = BlockDataHex.Substring(186, 4) + BlockDataHex.Substring(180, 4) + BlockDataHex.Substring(174, 4) + BlockDataHex.Substring(168, 4) +
                                BlockDataHex.Substring(162, 4) + BlockDataHex.Substring(156, 4) + BlockDataHex.Substring(150, 4) + BlockDataHex.Substring(144, 4) +
                                BlockDataHex.Substring(138, 4) + BlockDataHex.Substring(132, 4) + BlockDataHex.Substring(126, 4) + BlockDataHex.Substring(120, 4) +
                                BlockDataHex.Substring(114, 4) + BlockDataHex.Substring(108, 4) + BlockDataHex.Substring(102, 4) + BlockDataHex.Substring(96, 4) +
                                BlockDataHex.Substring(90, 4) + BlockDataHex.Substring(84, 4) + BlockDataHex.Substring(78, 4) + BlockDataHex.Substring(72, 4) +
                                BlockDataHex.Substring(66, 4) + BlockDataHex.Substring(60, 4) + BlockDataHex.Substring(54, 4) + BlockDataHex.Substring(48, 4) +
                                BlockDataHex.Substring(42, 4) + BlockDataHex.Substring(36, 4) + BlockDataHex.Substring(30, 4) + BlockDataHex.Substring(24, 4) +
                                BlockDataHex.Substring(18, 4) + BlockDataHex.Substring(12, 4) + BlockDataHex.Substring(6, 4) + BlockDataHex.Substring(0, 4);
                        BlockDataAScII = HexToASCII(SwappedHex);
                    }
            }
        }
        else
        {
            // Status texts come from the reader library here, not from the local table in
            // GetErrorText.
            GetFeigErrorText(R_Result);
        }
        R_OK = (R_Result == 0); 
        return R_OK;
    }

    /// <summary>
    /// Reads BLaenge blocks of a transponder selected beforehand and decodes each 16-byte block
    /// with its bytes in reverse order. Records are assumed 17 bytes wide, starting at byte 3, with
    /// 16 data bytes each; only Index 0 and 1 are decoded, and other values leave BlockDataHex
    /// empty while still returning the status.
    /// </summary>
    public bool ReadMifare(byte BNr, byte BLaenge,int Index)
    {
        bool ReadMifare = false;
        int loop = 0;
        // Bytes 3 to 18 form the first block; each step moves both bounds by 17.
        int d0 = 3, d1 = 18;
        BlockDataHex = "";
        cRspData = new byte[512];
        R_Result = -1;

        ReadMi_Array[0] = 0x23;
        ReadMi_Array[1] = FEDM_ISC_ISO_MODE_SEL;
        ReadMi_Array[2] = BNr;
        ReadMi_Array[3] = BLaenge;

        // The request is the full 4-byte ReadMi_Array; iRspLen starts at 0 for the call.
        iReqLen = ReadMi_Array.Length;
        iRspLen = cRspData.Length;
        iRspLen = 0;
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, ReadMi_Array, iReqLen, cRspData, ref iRspLen, iDataType);
        GetErrorText(R_Result);

        if (R_Result == 0)
        {
            if (iRspLen > 0)
            {
                if (Index == 0 || Index == 1)
                {
                    for (loop = 1; loop <= cRspData[0]; loop++)
                    {
                        // Each block's bytes are read from position d1 down to d0, so byte 18
                        // comes first; WriteMifare reverses its text before sending, and this
                        // reverses it back.
                        if (Index == 0) BlockDataHex = BlockDataHex + GetByteDataBufferToHexInverted(cRspData, d0, d1);
                        if (Index == 1) BlockDataHex = GetByteDataBufferToHexInverted(cRspData, d0, d1) + BlockDataHex;
                        d0 = d0 + 17;
                        d1 = d1 + 17;
                    }
                    BlockDataAScII = HexToASCII(BlockDataHex);
                }
            }
        }
        ReadMifare = (R_Result == 0);
        return ReadMifare;
    }

    /// <summary>
    /// Writes BLaenge 16-byte blocks starting at BNr in selected mode. Data is padded with spaces
    /// to BLaenge * 16 characters and reversed as a whole before being copied one character per
    /// byte, which matches the reversed reading in ReadMifare.
    /// </summary>
    public bool WriteMifare(byte BNr, byte BLaenge, string Data, int Index)
    {
        bool WriteMifare = false;
        int loop = 0, Len1 = 0;

        BlockDataHex = "";
        cRspData = new byte[512];
        R_Result = -1;

        // Len1 is the last index: a 5-byte header plus 16 bytes per block. For BLaenge 1, Len1 = 5
        // + 16 - 1 = 20, giving a 21-byte array with data in indices 5 to 20.
        Len1 = 5 + BLaenge * 16 - 1;
        WriteMi_Array = new byte[Len1+1];

        WriteMi_Array[0] = 0x24;
        WriteMi_Array[1] = FEDM_ISC_ISO_MODE_SEL;
        WriteMi_Array[2] = BNr;
        WriteMi_Array[3] = BLaenge;
        WriteMi_Array[4] = 16;

        for (loop = Data.Length; loop <= BLaenge * 16-1; loop++)
        {
            Data = Data + " ";
        }

        // The whole padded string is reversed, not block by block: "AB" padded to 16 characters
        // becomes 14 spaces followed by "BA".
        Data = GetInverted(Data);

        for (loop = 5; loop <= Len1; loop++)
        {
            WriteMi_Array[loop] = (byte)Convert.ToChar(Data[loop - 5]);
        }

        iReqLen = WriteMi_Array.Length;
        iRspLen = cRspData.Length;
        iRspLen = 0;
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, WriteMi_Array, iReqLen, cRspData, ref iRspLen, iDataType);
        GetErrorText(R_Result);
        WriteMifare = (R_Result == 0);
        return WriteMifare;
    }

    /// <summary>
    /// Reads BLaenge blocks of a transponder with a 16-character UID in addressed mode. The reply
    /// is assumed to hold a block count in byte 0 and 5-byte records from byte 3, with the first
    /// four bytes of each record being data. Index 0 keeps block order, 1 reverses it record by
    /// record, and 2 with 8 or 32 blocks reverses it from the full hex text.
    /// </summary>
    public bool ReadTagBlock(byte BNr, byte BLaenge, int Index)
    {
        bool ReadTagBlock = false;
        int loop = 0;
        // Bytes 3 to 6 are the first block's data; each step moves both bounds by 5, the record
        // width.
        int d0 = 3, d1 = 6;
        string SwappedHex = "";       
        BlockDataHex = "";
        cRspData = new byte[512];
        R_Result = -1;

        // Returns false without a reader call when UIDNr is not 16 characters, for example when
        // GetUID found a 24-character UID.
        if (UIDNr.Length != 16) return false;
        UID_Array[0] = 0x23;
        UID_Array[1] = FEDM_ISC_ISO_MODE_ADR;
        UID_Array[2] = Convert.ToByte("0x" + UIDNr[0] + UIDNr[1], 16);
        UID_Array[3] = Convert.ToByte("0x" + UIDNr[2] + UIDNr[3], 16);
        UID_Array[4] = Convert.ToByte("0x" + UIDNr[4] + UIDNr[5], 16);
        UID_Array[5] = Convert.ToByte("0x" + UIDNr[6] + UIDNr[7], 16);
        UID_Array[6] = Convert.ToByte("0x" + UIDNr[8] + UIDNr[9], 16);
        UID_Array[7] = Convert.ToByte("0x" + UIDNr[10] + UIDNr[11], 16);
        UID_Array[8] = Convert.ToByte("0x" + UIDNr[12] + UIDNr[13], 16);
        UID_Array[9] = Convert.ToByte("0x" + UIDNr[14] + UIDNr[15], 16);
        UID_Array[10] = BNr;
        UID_Array[11] = BLaenge;
        iRspLen = 0;
        // Sends exactly the 12 bytes of UID_Array: command, mode, eight UID bytes, first block and
        // block count.
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, UID_Array, 12, cRspData, ref iRspLen, iDataType);
        if (R_Result == 0)
        {
            if (iRspLen > 0)
            {
                if (Index == 0 || Index == 1)
                {
                    for (loop = 1; loop <= cRspData[0]; loop++)
                    {
                        // With count 2, Index 0 gives the hex of bytes 3–6 then 8–11; Index 1 puts
                        // 8–11 first.
                        if (Index == 0) BlockDataHex = BlockDataHex + GetByteDataBufferToHex(cRspData, d0, d1);
                        if (Index == 1) BlockDataHex = GetByteDataBufferToHex(cRspData, d0, d1) + BlockDataHex;
                        d0 = d0 + 5;
                        d1 = d1 + 5;
                    }
                    BlockDataAScII = HexToASCII(BlockDataHex);
                }
                
                //Blockdaten von Byte 0
                // aa bb cc dd ee ff gg hh
                if (Index == 2 && BLaenge == 8) 
                {
                    // The hex from byte 3 has 10 characters per record, so the 8-character data
                    // groups sit at offsets 0, 10, ..., 70 and are joined last to first. This
                    // needs at least 78 hex characters, i.e. 39 bytes after byte 3, or Substring
                    // throws.
                    BlockDataHex = GetByteDataBufferToHex(cRspData, d0, iRspLen - 1);
                    SwappedHex = BlockDataHex.Substring(70,8) + BlockDataHex.Substring(60, 8) + BlockDataHex.Substring(50, 8) + BlockDataHex.Substring(40, 8) +
                            BlockDataHex.Substring(30, 8) + BlockDataHex.Substring(20, 8) + BlockDataHex.Substring(10, 8) + BlockDataHex.Substring(0, 8);
                    BlockDataAScII = HexToASCII(SwappedHex);
                }
                
                if (Index == 2 && BLaenge == 32)
                {
                    BlockDataHex = GetByteDataBufferToHex(cRspData, d0, iRspLen - 1);
                    // The same for 32 records at offsets 0 to 310, which needs at least 318 hex
                    // characters (159 bytes) after byte 3.
                    SwappedHex = BlockDataHex.Substring(310, 8) + BlockDataHex.Substring(300, 8) + BlockDataHex.Substring(290, 8) + BlockDataHex.Substring(280, 8) +
                            BlockDataHex.Substring(270, 8) + BlockDataHex.Substring(260, 8) + BlockDataHex.Substring(250, 8) + BlockDataHex.Substring(240, 8) +
                            BlockDataHex.Substring(230, 8) + BlockDataHex.Substring(220, 8) + BlockDataHex.Substring(210, 8) + BlockDataHex.Substring(200, 8) +
                            BlockDataHex.Substring(190, 8) + BlockDataHex.Substring(180, 8) + BlockDataHex.Substring(170, 8) + BlockDataHex.Substring(160, 8) +
                            BlockDataHex.Substring(150, 8) + BlockDataHex.Substring(140, 8) + BlockDataHex.Substring(130, 8) + BlockDataHex.Substring(120, 8) +
                            BlockDataHex.Substring(110, 8) + BlockDataHex.Substring(100, 8) + BlockDataHex.Substring(90, 8) + BlockDataHex.Substring(80, 8) +
                            BlockDataHex.Substring(70, 8) + BlockDataHex.Substring(60, 8) + BlockDataHex.Substring(50, 8) + BlockDataHex.Substring(40, 8) +
                            BlockDataHex.Substring(30, 8) + BlockDataHex.Substring(20, 8) + BlockDataHex.Substring(10, 8) + BlockDataHex.Substring(0, 8);
                    BlockDataAScII = HexToASCII(SwappedHex);
                }
            }
        }
        else
        {
            GetFeigErrorText(R_Result);
        }
        ReadTagBlock = (R_Result == 0);
        return ReadTagBlock;
    }

    /// <summary>
    /// Selects the transponder whose UID is in UIDNr so that the selected-mode reads and writes can
    /// address it. Shorter UIDs are left-padded with '0' to 16 characters, and only the first 16
    /// characters of a longer one are used.
    /// </summary>
    public bool SelectMifare()
    {
        bool SelectMifare = false;
        string csUID = "";
        int i;
        SelectMifare = false;
        csUID = UIDNr;
        // "A1B2C3D4" has 8 characters, so the loop runs for i = 8 to 15 and prepends eight zeros,
        // giving "00000000A1B2C3D4".
        for (i = UIDNr.Length; i <= 15; i++)
        {
            csUID = "0" + csUID;
        }

        SelMifare_Array[0] = 0x25;
        SelMifare_Array[1] = FEDM_ISC_ISO_MODE_ADR;
        SelMifare_Array[2] = Convert.ToByte("0x" + csUID[0] + csUID[1], 16);
        SelMifare_Array[3] = Convert.ToByte("0x" + csUID[2] + csUID[3], 16);
        SelMifare_Array[4] = Convert.ToByte("0x" + csUID[4] + csUID[5], 16);
        SelMifare_Array[5] = Convert.ToByte("0x" + csUID[6] + csUID[7], 16);
        SelMifare_Array[6] = Convert.ToByte("0x" + csUID[8] + csUID[9], 16);
        SelMifare_Array[7] = Convert.ToByte("0x" + csUID[10] + csUID[11], 16);
        SelMifare_Array[8] = Convert.ToByte("0x" + csUID[12] + csUID[13], 16);
        SelMifare_Array[9] = Convert.ToByte("0x" + csUID[14] + csUID[15], 16);
        iReqLen = SelMifare_Array.Length;
        // iRspLen starts at cRspData's length (512) here, while the read methods start it at 0.
        iRspLen = cRspData.Length;
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, SelMifare_Array, iReqLen, cRspData, ref iRspLen, iDataType);
        GetErrorText(R_Result);
        SelectMifare = (R_Result == 0);
        return SelectMifare;
    }
    
    /// <summary>
    /// Sends a key for the given block through the 0xB2 command. The first four bytes are fixed
    /// header, block and a zero; bytes 4 to 9 come from the 12 hex characters of MifareKey, or are
    /// set to zero when MifareKey has any other length.
    /// </summary>
    public bool SetKeyMifare(byte Block)
    {
        bool SetKeyMifare = false;
        SetKeyMifare = false;
        Key_Array[0] = 0xB0;
        Key_Array[1] = 0x0A;
        Key_Array[2] = Block;
        Key_Array[3] = 0;

        if (MifareKey.Length == 12)
        {
            // Each hex pair gives one key byte in text order; a non-hex pair throws
            // FormatException.
            Key_Array[4] = Convert.ToByte("0x" + MifareKey[0] + MifareKey[1], 16);
            Key_Array[5] = Convert.ToByte("0x" + MifareKey[2] + MifareKey[3], 16);
            Key_Array[6] = Convert.ToByte("0x" + MifareKey[4] + MifareKey[5], 16);
            Key_Array[7] = Convert.ToByte("0x" + MifareKey[6] + MifareKey[7], 16);
            Key_Array[8] = Convert.ToByte("0x" + MifareKey[8] + MifareKey[9], 16);
            Key_Array[9] = Convert.ToByte("0x" + MifareKey[10] + MifareKey[11], 16);
        }
        else
        {
            Key_Array[4] = 0;
            Key_Array[5] = 0;
            Key_Array[6] = 0;
            Key_Array[7] = 0;
            Key_Array[8] = 0;
            Key_Array[9] = 0;
        }
        iReqLen = Key_Array.Length;
        iRspLen = cRspData.Length;
        R_Result = FEISC_0xB2_ISOCmd(iReaderHnd, cBusAdr, Key_Array, iReqLen, cRspData, ref iRspLen, iDataType);
        GetErrorText(R_Result);
        SetKeyMifare = (R_Result == 0);
        return SetKeyMifare;
    }

    /// <summary>
    /// Resets the RF field, sends the two-byte UID query and turns the reply into UIDNr through
    /// CheckTAGData. UIDNr is empty when no tag answers or the reply layout is not recognised,
    /// while the return value reports only the query's status.
    /// </summary>
    public bool GetUID()
    {
        bool GetUID = false;
        // The reset's status is overwritten by the query below, so a failed reset only shows if
        // the query fails too.
        R_Result = FEISC_0x69_RFReset(iReaderHnd, cBusAdr);
        UIDNr = "";
        cReqData[0]=1;cReqData[1]= 0;
        iReqLen = cReqData.Length;
        // iRspLen enters as 512, the buffer size, and comes back as the reply length used for the
        // hex conversion.
        iRspLen = cRspData.Length;
        R_Result = FEISC_0xB0_ISOCmd(iReaderHnd, cBusAdr, cReqData, iReqLen, cRspData, ref iRspLen, iDataType);
        GetErrorText(R_Result);
        if (R_Result == 0)
        {
            if (iRspLen > 0)
            {
                UIDNr = GetByteBufferToHex(cRspData, iRspLen);
                UIDNr = CheckTAGData(UIDNr);
            }
        }
        GetUID = (R_Result == 0);
        return GetUID;
    }

    /// <summary>
    /// Extracts the UID from the hex text of a UID reply and sets TagTyp. The first byte is a
    /// record count; only count 1 is decoded. The type byte then decides between a 16-character and
    /// a 24-character UID, and any other case returns "".
    /// </summary>
    private string CheckTAGData(string Data)
    {
        int len = 0;
        string resData = "";
        string ReturnData = "";
        TagTyp = "";

        // Fewer than 22 hex characters (11 bytes) cannot hold the shorter layout, so an empty UID
        // is returned and TagTyp stays empty.
        if (Data.Length < 22) return ReturnData;
        // The count is read as hex and its two characters are removed, so the offsets below count
        // from the type byte.
        len = Convert.ToInt32(Data.Substring(0, 2), 16);
        Data = Data.Substring(2, Data.Length - 2);
        if (len == 1)
        {
            resData = Data.Substring(0, 2);
            // The two type digits are parsed as decimal and GetTransponderTyp reads those decimal
            // digits back as hex, so "03" gives 3 and "84" gives 0x84. A type whose hex text
            // contains a letter makes this Convert.ToInt32 throw FormatException.
            TagTyp = GetTransponderTyp(Convert.ToInt32(resData));
            if (resData == "03")
            {
                // Type 03: skip the type byte and one more byte (4 characters) and take 8 bytes
                // (16 characters); the 22-character minimum guarantees the 20 characters this
                // needs.
                ReturnData = Data.Substring(4, 16);
            }
            else if (Data.Length >= 34)
            {
                // Other types skip 5 bytes (10 characters) and take 12 bytes (24 characters),
                // which needs at least 34 characters after the count; a shorter reply yields "".
                ReturnData = Data.Substring(10, 24);
            }
        }
        return ReturnData;
    }
    #endregion

    #region Misc
    /// <summary>
    /// Sends index as the RF byte of the on/off command to bus address 0xFF and returns the raw
    /// status, which is also reported through GetErrorText.
    /// </summary>
    public int SetRF_ON_OFF(byte index)
    {
        R_Result = -1;
        R_Result = FEISC_0x6A_RFOnOff(iReaderHnd, 0xFF, index);
        GetErrorText(R_Result);
        return R_Result;
    }

    /// <summary>
    /// Read-modify-write of configuration block 0xA4: the block is read, byte 2 is replaced by
    /// RFPower and the whole block is written back, so the other 13 bytes keep the reader's values.
    /// Nothing is saved with the save command here.
    /// </summary>
    public int SetConfig_RFPower()
    {
        R_Result = -1;
        ClearArray(ref Config_Array);

        R_Result = FEISC_0x80_ReadConfBlock(iReaderHnd, 0xFF, 0xA4, Config_Array, iDataType);
        // A negative RFPower is turned into FEISC_ERR_PARAMETER_OUT_OF_RANGE before any write; a
        // value above 255 instead makes Convert.ToByte throw OverflowException.
        if (R_Result == 0 && RFPower < 0) R_Result = FEISC_ERR_PARAMETER_OUT_OF_RANGE;
        if (R_Result == 0)
        {
            Config_Array[2] = Convert.ToByte(RFPower);
            R_Result = FEISC_0x81_WriteConfBlock(iReaderHnd, 0xFF, 0xA4, Config_Array, iDataType);
        }
        GetErrorText(R_Result);
        return R_Result;

    }

    /// <summary>
    /// Reads configuration block 0xA4 and copies byte 2 into RFPower; RFPower stays -1 when the
    /// read fails.
    /// </summary>
    public int GetConfig_RFPower()
    {
        R_Result = -1;
        RFPower = -1;
        ClearArray(ref Config_Array);
        R_Result = FEISC_0x80_ReadConfBlock(iReaderHnd, 0xFF, 0xA4, Config_Array, iDataType);

        if (R_Result == 0) RFPower = Config_Array[2];

        GetErrorText(R_Result);
        return R_Result;
    }

    /// <summary>
    /// Overwrites the whole 14-byte Config_Array with fixed values and index in the last byte,
    /// writes it as block 0x81, and calls the save command only if the write returned 0. Unlike the
    /// RF-power methods, the block is not read first, so any other reader settings in it are
    /// replaced.
    /// </summary>
    public int SetISOMode(byte index)
    {
        Config_Array[0] = 0x00;
        Config_Array[1] = 0x00;
        Config_Array[2] = 0x08;
        Config_Array[3] = 0x01;
        Config_Array[4] = 0x00;
        Config_Array[5] = 0x00;
        Config_Array[6] = 0x00;
        Config_Array[7] = 0x1E;
        Config_Array[8] = 0x00;
        Config_Array[9] = 0x00;
        Config_Array[10] = 0x00;
        Config_Array[11] = 0x00;
        Config_Array[12] = 0x00;
        Config_Array[13] = index;

        R_Result = FEISC_0x81_WriteConfBlock(iReaderHnd, 0xFF, 0x81, Config_Array, iDataType);
        GetErrorText(R_Result);
        if (R_Result == 0)
        {
            R_Result = FEISC_0x82_SaveConfBlock(iReaderHnd, 0xFF, 0x01);
            GetErrorText(R_Result);
        }
        return R_Result;
    }

    /// <summary>
    /// Maps a type number to its name after reading the decimal digits of iTyp as hex: 3 gives 3,
    /// 84 gives 0x84 = 132, and 10 gives 0x10 = 16, which has no case and returns "unbekannter
    /// Typ".
    /// </summary>
    public string GetTransponderTyp(int iTyp)
    {
        string GetTransponderTyp = string.Empty;
        int ival;

        try
        {
            // A negative iTyp produces text such as "0x-5", which Convert rejects; the catch turns
            // that into -1, which then falls to the default.
            ival = Convert.ToInt32("0x" + iTyp.ToString(), 16);
        }
        catch (Exception)
        {
            ival = -1;
        }

        switch (ival)
        {
            case FEDM_ISC_TR_TYPE_ICODE1: GetTransponderTyp = FEDM_ISC_TR_NAME_ICODE1;break;
            case FEDM_ISC_TR_TYPE_TAGIT: GetTransponderTyp = FEDM_ISC_TR_NAME_TAGIT; break;
            case FEDM_ISC_TR_TYPE_ISO15693: GetTransponderTyp = FEDM_ISC_TR_NAME_ISO15693; break;
            case FEDM_ISC_TR_TYPE_ISO14443A: GetTransponderTyp = FEDM_ISC_TR_NAME_ISO14443A; break;
            case FEDM_ISC_TR_TYPE_ISO14443B: GetTransponderTyp = FEDM_ISC_TR_NAME_ISO14443B; break;
            case FEDM_ISC_TR_TYPE_EPC: GetTransponderTyp = FEDM_ISC_TR_NAME_EPC; break;
            case FEDM_ISC_TR_TYPE_ICODE_UID: GetTransponderTyp = FEDM_ISC_TR_NAME_ICODE_UID; break;
            case FEDM_ISC_TR_TYPE_JEWEL: GetTransponderTyp = FEDM_ISC_TR_NAME_JEWEL; break;
            case FEDM_ISC_TR_TYPE_0x64: GetTransponderTyp = FEDM_ISC_TR_NAME_0x64; break;
            case FEDM_ISC_TR_TYPE_ISO18000_6_A: GetTransponderTyp = FEDM_ISC_TR_NAME_ISO18000_6_A; break;
            case FEDM_ISC_TR_TYPE_ISO18000_6_B: GetTransponderTyp = FEDM_ISC_TR_NAME_ISO18000_6_B; break;
            case FEDM_ISC_TR_TYPE_EM4222: GetTransponderTyp = FEDM_ISC_TR_NAME_EM4222; break;
            case FEDM_ISC_TR_TYPE_EPC_CLASS1_GEN2: GetTransponderTyp = FEDM_ISC_TR_NAME_EPC_CLASS1_GEN2; break;
            case FEDM_ISC_TR_TYPE_EPC_CLASS0: GetTransponderTyp = FEDM_ISC_TR_NAME_EPC_CLASS0; break;
            case FEDM_ISC_TR_TYPE_EPC_CLASS1_GEN1: GetTransponderTyp = FEDM_ISC_TR_NAME_EPC_CLASS1_GEN1; break;

            case FEDM_ISC_TR_TYPE_EPC_GEN2_HF: GetTransponderTyp = FEDM_ISC_TR_NAME_EPC_GEN2_HF; break;
            case FEDM_ISC_TR_TYPE_STM_SR176: GetTransponderTyp = FEDM_ISC_TR_NAME_STM_SR176; break;
            case FEDM_ISC_TR_TYPE_STM_SRIxx: GetTransponderTyp = FEDM_ISC_TR_NAME_STM_SRIxx; break;
            case FEDM_ISC_TR_TYPE_MCRF45x: GetTransponderTyp = FEDM_ISC_TR_NAME_MCRF45x; break;
            default: GetTransponderTyp = "unbekannter Typ"; break;
        }
        return GetTransponderTyp;
    }

    /// <summary>
    /// Maps a reader type number to its display name, taking the number as given with no hex
    /// re-reading; numbers without a case return "unbekannter Typ".
    /// </summary>
    public string GetReaderTyp(int iTyp)
    {
        string GetReaderType = "";
        switch (iTyp)
        {
            case FEDM_ISC_TYPE_ISCM01:
                GetReaderType = FEDM_ISC_NAME_ISCM01;
                break;
            case FEDM_ISC_TYPE_ISCM02:
                GetReaderType = FEDM_ISC_NAME_ISCM02;
                break;
            case FEDM_ISC_TYPE_ISCLR100:
                GetReaderType = FEDM_ISC_NAME_ISCLR100;
                break;
            case FEDM_ISC_TYPE_ISCLR200:
                GetReaderType = FEDM_ISC_NAME_ISCLR200;
                break;
            case FEDM_ISC_TYPE_ISCLR2000:
                GetReaderType = FEDM_ISC_NAME_ISCLR2000;
                break;
            case FEDM_ISC_TYPE_ISCPRHD102_X:
                GetReaderType = FEDM_ISC_NAME_ISCPRHD102_X;
                break;
            case FEDM_ISC_TYPE_ISCPRH101:
                GetReaderType = FEDM_ISC_NAME_ISCPRH101;
                break;
            case FEDM_ISC_TYPE_ISCPRH101_U:
                GetReaderType = FEDM_ISC_NAME_ISCPRH101_U;
                break;
            case FEDM_ISC_TYPE_ISCPRH100_U:
                GetReaderType = FEDM_ISC_NAME_ISCPRH100_U;
                break;
            case FEDM_ISC_TYPE_ISCPRH100:
                GetReaderType = FEDM_ISC_NAME_ISCPRH100;
                break;
            case FEDM_ISC_TYPE_ISCMR100_U:
                GetReaderType = FEDM_ISC_NAME_ISCMR100_U;
                break;
            case FEDM_ISC_TYPE_ISCMR100:
                GetReaderType = FEDM_ISC_NAME_ISCMR100;
                break;
            case FEDM_ISC_TYPE_ISCMR200:
                GetReaderType = FEDM_ISC_NAME_ISCMR200;
                break;
            case FEDM_ISC_TYPE_ISCMR101:
                GetReaderType = FEDM_ISC_NAME_ISCMR101;
                break;
            case FEDM_ISC_TYPE_ISCMR101_U:
                GetReaderType = FEDM_ISC_NAME_ISCMR101_U;
                break;
            case FEDM_ISC_TYPE_CPRM02:
                GetReaderType = FEDM_ISC_NAME_CPRM02;
                break;
            case FEDM_ISC_TYPE_CPR02:
                GetReaderType = FEDM_ISC_NAME_CPR02;
                break;
            case FEDM_ISC_TYPE_CPRM02_U:
                GetReaderType = FEDM_ISC_NAME_CPRM02_U;
                break;
            case FEDM_ISC_TYPE_CPR02_U:
                GetReaderType = FEDM_ISC_NAME_CPR02_U;
                break;
            case FEDM_ISC_TYPE_CPRM03:
                GetReaderType = FEDM_ISC_NAME_CPRM03;
                break;
            case FEDM_ISC_TYPE_CPR03:
                GetReaderType = FEDM_ISC_NAME_CPR03;
                break;
            case FEDM_ISC_TYPE_CPR04:
                GetReaderType = FEDM_ISC_NAME_CPR04;
                break;
            case FEDM_ISC_TYPE_CPR04_U:
                GetReaderType = FEDM_ISC_NAME_CPR04_U;
                break;
            case FEDM_ISC_TYPE_ISCLRU1000:
                GetReaderType = FEDM_ISC_NAME_ISCLRU1000;
                break;
            case FEDM_ISC_TYPE_ISCLRU2000:
                GetReaderType = FEDM_ISC_NAME_ISCLRU2000;
                break;
            default:
                GetReaderType = "unbekannter Typ";
                break;
        }
        return GetReaderType;
    }

    #endregion

    #region Feig-Errortext
    /// <summary>
    /// Asks the USB library for the text of iStatus in a local 256-byte buffer, raises
    /// GetReaderText with "code/text" and returns the text. The whole buffer is decoded, so the
    /// result is 256 characters long, with NUL characters after the text.
    /// </summary>
    public string GetFeigErrorTextUSB(int iStatus)
    {
        string GetFeigErrorTextUSB = "";
        byte[] byError = new byte[256];
        ClearArray(ref Error_Array);
        FEUSB_GetErrorText(iStatus, byError);

        GetFeigErrorTextUSB = ByteToASCII(byError);
        Info_Text = iStatus.ToString() + "/" + GetFeigErrorTextUSB;
        if (GetReaderText != null) GetReaderText(Info_Text);
        return GetFeigErrorTextUSB;
    }

    /// <summary>
    /// Same as GetFeigErrorTextUSB, but the text comes from the reader library.
    /// </summary>
    public string GetFeigErrorText(int iStatus)
    {
        string GetFeigErrorText = "";
        byte[] byError = new byte[256];
        ClearArray(ref Error_Array);
        FEISC_GetErrorText(iStatus, byError);

        GetFeigErrorText = ByteToASCII(byError);
        Info_Text = iStatus.ToString() + "/" + GetFeigErrorText;
        if (GetReaderText != null) GetReaderText(Info_Text);
        return GetFeigErrorText;
    }

    /// <summary>
    /// Turns a status into fixed text without calling any library. Positive values are reader
    /// status bytes, negative ones are library error codes. Every call, including status 0, raises
    /// GetReaderText with "code/text".
    /// </summary>
    public string GetErrorText(int iStatus)
    {
        string GetErrorText = "";
        switch (iStatus)
        {
            case 0X00: GetErrorText = "OK"; break;
            // Reader status codes 0x80 to 0x94; 0x91 has no case.
            case 0X80: GetErrorText = "Reader: Unknown Command"; break;
            case 0X81: GetErrorText = "Reader: Protocol Length Error"; break;
            case 0X82: GetErrorText = "Reader: Command not available"; break;
            case 0X83: GetErrorText = "Reader: RF Communication Error"; break;
            case 0X90: GetErrorText = "Reader: Data Buffer Overrun"; break;
            case 0X92: GetErrorText = "Reader: No Valid Data"; break;
            case 0X93: GetErrorText = "Reader: Data Buffer Overflow"; break;
            case 0X94: GetErrorText = "Reader: Poll Buffer Overflow"; break;
            // Status codes 1 to 7 are written in hex and 10 to 17 in decimal (0x0A to 0x11); 8 and
            // 9 have no case and return "unbekannter Fehlercode".
            case 0x01: GetErrorText = "Reader: No Transponder in Reader Field"; break;
            case 0x02: GetErrorText = "Transponder: CRC Error"; break;
            case 0x03: GetErrorText = "Transponder: Write Error"; break;
            case 0x04: GetErrorText = "Transponder: Adress Error"; break;
            case 0x05: GetErrorText = "Reader: Wrong Transponder Type"; break;
            case 0x06: GetErrorText = "Transponder: Read Error"; break;
            case 0x07: GetErrorText = "Reader: Select Error"; break;
            case 10: GetErrorText = "Reader: Transponder Changed"; break;
            case 11: GetErrorText = "Transponder: Collision"; break;
            case 12: GetErrorText = "Transponder: Weak Collision"; break;
            case 13: GetErrorText = "Transponder: Halt Error"; break;
            case 14: GetErrorText = "Reader: No New Selected Transponders"; break;
            case 15: GetErrorText = "Reader: Busy"; break;
            case 16: GetErrorText = "Reader: EEPROM Error"; break;
            case 17: GetErrorText = "Reader: Parameter Range Error"; break;
            //****************************
            //FECOM-Fehler
            case FECOM_ERR_NEWPORT_FAILURE:
                // The serial-library error constants, each with a German description.
                GetErrorText = "FECOM: Fehler beim Erstellen eines neuen Port-Objekts"; break;
            case FECOM_ERR_EMPTY_LIST:
                GetErrorText = "FECOM: Port-Handleliste ist leer"; break;
            case FECOM_ERR_POINTER_IS_NULL:
                GetErrorText = "FECOM: ein Zeiger ist Null, also ungültig"; break;
            case FECOM_ERR_NO_MEMORY:
                GetErrorText = "FECOM: Speichermangel"; break;
            case FECOM_ERR_UNSUPPORTED_HARDWARE:
                GetErrorText = "FECOM: nicht unterstützte Hardware."; break;
            case FECOM_ERR_PORT_NOT_FOUND:
                GetErrorText = "FECOM: Rückgabe FECOM_DetectPort, Port nicht vorhanden"; break;
            case FECOM_ERR_UNSUPPORTED:
                GetErrorText = "FECOM: nicht unterstützte Funktion oder Option"; break;
            case FECOM_ERR_NO_PORT:
                GetErrorText = "FECOM: Fehler beim Öffnen des COM-Ports"; break;
            case FECOM_ERR_NO_CONNECT:
                GetErrorText = "FECOM: Timeout beim Öffnen des COM-Ports"; break;
            case FECOM_ERR_LINK_ID:
                GetErrorText = "FECOM: Fehlerhafter Parameter cPortNr in FECOM_OpenPort"; break;
            case FECOM_ERR_PORT_IS_OPEN:
                GetErrorText = "FECOM: der Port ist bereits geöffnet"; break;
            case FECOM_ERR_UNKNOWN_HND:
                GetErrorText = "FECOM: Unbekannter Port-Handle"; break;
            case FECOM_ERR_HND_IS_NULL:
                GetErrorText = "FECOM: Der übergebene Port-Handle ist null"; break;
            case FECOM_ERR_HND_IS_NEGATIVE:
                GetErrorText = "FECOM: Der übergebene Port-Handle ist negativ"; break;
            case FECOM_ERR_NO_HND_FOUND:
                GetErrorText = "FECOM: Der übergebene Port-Handle ist unbekannt"; break;
            case FECOM_ERR_TIMEOUT:
                GetErrorText = "FECOM: Timeout beim Lesen vom Port"; break;
            case FECOM_ERR_NO_SENDPROTOCOL:
                GetErrorText = "FECOM: Kein Sendeprotokoll übergeben"; break;
            case FECOM_ERR_RECEIVE_PROCESS:
                GetErrorText = "FECOM: Fehler im Empfangsprozess"; break;
            case FECOM_ERR_INIT_COMM_PROCESS:
                GetErrorText = "FECOM: Fehler beim Initialisieren des Ports"; break;
            case FECOM_ERR_FLUSH_INPUT_BUFFER:
                GetErrorText = "FECOM: Fehler beim Löschen des Empfangspuffers"; break;
            case FECOM_ERR_FLUSH_OUTPUT_BUFFER:
                GetErrorText = "FECOM: Fehler beim Löschen des Sendepuffers"; break;
            case FECOM_ERR_CHANGE_PORT_PARA:
                GetErrorText = "FECOM: Fehler beim Ändern eines Port-Parameters"; break;
            case FECOM_ERR_TRANSMIT_PROCESS:
                GetErrorText = "FECOM: Fehler im Sendeprozess"; break;
            case FECOM_ERR_RECEIVE_NOISE_DATA:
                GetErrorText = "FECOM: Checksummen- und/oder Paritätsfehler"; break;
            case FECOM_ERR_READ_PORT_PARA:
                GetErrorText = "FECOM_ERR_READ_PORT_PARA"; break;
            case FECOM_ERR_UNKNOWN_PARAMETER:
                GetErrorText = "FECOM: Übergabeparameter ist nicht bekannt"; break;
            case FECOM_ERR_PARAMETER_OUT_OF_RANGE:
                GetErrorText = "FECOM: Übergabeparameter zu groß oder zu klein"; break;
            case FECOM_ERR_ODD_PARAMETERSTRING:
                GetErrorText = "FECOM: Ungerader Parameterstring übergeben"; break;
            case FECOM_ERR_PORTNR_OUT_OF_RANGE:
                GetErrorText = "FECOM: COM-Port-Nummer außerhalb des gültigen Wertebereichs"; break;
            case FECOM_ERR_UNKNOWN_ERRORCODE:
                GetErrorText = "FECOM: unbekannter Fehlercode"; break;
            case FECOM_ERR_OVL_RECBUF:
                GetErrorText = "FECOM: Überlauf im Empfangspuffer"; break;
            //****************************
            //FEISC-Fehler
            case FEISC_ERR_NEWREADER_FAILURE:
                // The reader-library error constants from -4000 to -4053, minus -4033 to -4037.
                GetErrorText = "FEISC: Fehler beim Erzeugen eines neuen Leser-Objekts"; break;
            case FEISC_ERR_EMPTY_LIST:
                GetErrorText = "FEISC: Leere Leser-Liste"; break;
            case FEISC_ERR_POINTER_IS_NULL:
                GetErrorText = "FEISC: Zeiger auf Übergabeparameter ist NULL"; break;
            case FEISC_ERR_NO_MORE_MEM:
                GetErrorText = "FEISC: Kein Systemspeicher mehr"; break;
            case FEISC_ERR_UNKNOWN_COMM_PORT:
                GetErrorText = "FEISC: unbekannter COM-Port"; break;
            case FEISC_ERR_UNSUPPORTED_FUNCTION:
                GetErrorText = "FEISC: nicht unterstützte Funktion"; break;
            case FEISC_ERR_NO_USB_SUPPORT:
                GetErrorText = "FEISC: keine USB-Unterstützung (z.B. unter NT4)"; break;
            case FEISC_ERR_OLD_FECOM:
                GetErrorText = "FEISC: alte FECOM.DLL detektiert"; break;
            case FEISC_ERR_NO_VALUE:
                GetErrorText = "FEISC: Kein Datenwert vorhanden"; break;
            case FEISC_ERR_UNKNOWN_HND:
                GetErrorText = "FEISC: Reader-Handle ist unkekannt"; break;
            case FEISC_ERR_HND_IS_NULL:
                GetErrorText = "FEISC: Der übergebene Leser-Handlle ist null"; break;
            case FEISC_ERR_HND_IS_NEGATIVE:
                GetErrorText = "FEISC: Der übergebene Leser-Handle ist negativ"; break;
            case FEISC_ERR_NO_HND_FOUND:
                GetErrorText = "FEISC: Reader-Handle in Reader-Handleliste"; break;
            case FEISC_ERR_PORTHND_IS_NEGATIVE:
                GetErrorText = "FEISC: Der übergebene Port-Handle ist negativ"; break;
            case FEISC_ERR_HND_UNVALID:
                GetErrorText = "FEISC: das erste Byte (MSB) im Port-Handle ist ungültig"; break;
            case FEISC_ERR_PROTLEN:
                GetErrorText = "FEISC: Protokoll-Längenfehler"; break;
            case FEISC_ERR_CHECKSUM:
                GetErrorText = "FEISC: Protokoll-Checksummenfehler"; break;
            case FEISC_ERR_BUSY_TIMEOUT:
                GetErrorText = "FEISC: Busy-Timeout"; break;
            case FEISC_ERR_UNKNOWN_PARAMETER:
                GetErrorText = "FEISC: Unbekannter Übergabeparameter"; break;
            case FEISC_ERR_PARAMETER_OUT_OF_RANGE:
                GetErrorText = "FEISC: Übergabeparameter außerhalb des gültigen Wertebereichs"; break;
            case FEISC_ERR_ODD_PARAMETERSTRING:
                GetErrorText = "FEISC: Ungerader Parameterstring übergeben"; break;
            case FEISC_ERR_UNKNOWN_ERRORCODE:
                GetErrorText = "FEISC: Parameterstring ist zu lang"; break;
            //*************
            //Laufzeitfehler
            case -10001:
                // Codes -10001 to -23002 have no named constant in this class and are matched by
                // their literal values.
                GetErrorText = "COM-Port: unknown usual parameter"; break;
            case -10002:
                GetErrorText = "COM-Port: unknown port handle"; break;
            case -10003:
                GetErrorText = "COM-Port: to many ports open"; break;
            case -10004:
                GetErrorText = "COM-Port: no more memory"; break;
            case -10010:
                GetErrorText = "COM-Port: error in link identifier"; break;
            case -10011:
                GetErrorText = "COM-Port: syntax error in parameter"; break;
            case -10012:
                GetErrorText = "COM-Port: syntx error in value assignment"; break;
            case -10013:
                GetErrorText = "COM-Port: syntx error in adress assignment"; break;
            case -10014:
                GetErrorText = "COM-Port: parameterstring is to long"; break;
            case -10016:
                GetErrorText = "COM-Port: input/output error"; break;
            case -10017:
                GetErrorText = "COM-Port: timeout"; break;
            case -10018:
                GetErrorText = "COM-Port: buffer is to small for next block"; break;
            case -10020:
                GetErrorText = "COM-Port: value is out of range"; break;
            case -10021:
                GetErrorText = "COM-Port: unknown parameter"; break;
            case -10022:
                GetErrorText = "COM-Port: parameter is write protected"; break;
            case -10099:
                GetErrorText = "COM-Port: not implemented"; break;
            case -20001:
                GetErrorText = "COM-Port: abort"; break;
            case -20002:
                GetErrorText = "COM-Port: modul not found"; break;
            case -20003:
                GetErrorText = "COM-Port: unknown driver modul"; break;
            case -20005:
                GetErrorText = "COM-Port: unknown protocol modul"; break;
            case -20006:
                GetErrorText = "COM-Port: modul is still pushed"; break;
            case -20007:
                GetErrorText = "COM-Port: missing adress"; break;
            case -20008:
                GetErrorText = "COM-Port: missing protocol"; break;
            case -21000:
                GetErrorText = "COM-Port: line is not ready"; break;
            case -21001:
                GetErrorText = "COM-Port: timeout while connecting"; break;
            case -21002:
                GetErrorText = "COM-Port: wrong network adress"; break;
            case -21003:
                GetErrorText = "COM-Port: dial locked"; break;
            case -21004:
                GetErrorText = "COM-Port: no dialtone"; break;
            case -21005:
                GetErrorText = "COM-Port: <listen fehlgeschlagen>"; break;
            case -21006:
                GetErrorText = "COM-Port: abnormal disconnect"; break;
            case -22000:
                GetErrorText = "COM-Port: protocol error"; break;
            case -23001:
                GetErrorText = "COM-Port: access denied"; break;
            case -23002:
                GetErrorText = "COM-Port: authorization error"; break;
            default:
                GetErrorText = "unbekannter Fehlercode"; break;
        }
        // The text is also stored in Info_Text, so Info_Text holds the last status text built by
        // any of the three text methods.
        Info_Text = iStatus.ToString() + "/" + GetErrorText;
        if (GetReaderText != null) GetReaderText(Info_Text);
        return GetErrorText;
    }

    #endregion

    #region Initialiationen
    /// <summary>
    /// Allocates every shared buffer at its fixed size. The block methods rely on these sizes:
    /// UID_Array with 12 bytes and UID_Array24 with 19 match the request lengths sent, Key_Array
    /// and SelMifare_Array hold 10 bytes, ReadMi_Array 4, Config_Array 14 and Value_Array 17.
    /// Calling it again discards the current contents.
    /// </summary>
    public void New_Init()
    {
        Read_Array = new byte[256];
        Write_Array = new byte[256];
        My_ComArray = new byte[4];
        Config_Array = new byte[14];
        cReqData = new byte[2];
        cRspData = new byte[512];
        Info_Array = new byte[512];
        UID_Array = new byte[12];
        UID_Array24 = new byte[19];
        Key_Array = new byte[10];
        SelMifare_Array = new byte[10];
        Value_Array = new byte[17];
        // Six entries, of which GetReaderInfo writes the first four.
        InfoReader = new string[6];
        ReadMi_Array = new byte[4];
        WriteMi_Array = new byte[22];
        Error_Array = new byte[256];
    }
    #endregion // Initialiationen

    #region Struct
    /// <summary>
    /// Event registration data for the serial library. Method is static, so it is shared by all
    /// instances and not part of the marshaled layout; only the three int fields are passed.
    /// </summary>
    public struct FECOM_EVENT_INIT
    {
        public int uiUse;
        public int uiMsg;
        public int uiFlag;

        public static DelgOnMessage Method;
    }

    /// <summary>
    /// Event registration data for the reader library; the delegate field is an instance field and
    /// by default is marshaled as a function pointer when the struct is passed.
    /// </summary>
    public struct FEISC_EVENT_INIT
    {
        public int uiUse;
        public int uiMsg;
        public int uiFlag;

        public DelgOnMessage Method;
    }

    /// <summary>
    /// Event registration data for the USB library, with the handler stored as an int; the USB
    /// imports take this struct by value, not by ref.
    /// </summary>
    public struct FEUSB_EVENT_INIT
    {
        public int uiUse;
        public int uiMsg;
        public int uiFlag;

        public int Method; // DelgOnMessage
    }

    /// <summary>
    /// Task parameters for the asynchronous-task and command-queue imports. dummy1 and dummy2 are
    /// nested classes, not fields, so they add nothing to the struct's layout.
    /// </summary>
    public struct FEISC_TASK_INIT
    {
        public byte[] pAny;
        public byte ucBusAdr;
        public int uiChannelType;
        public int iConnectByHost;
        public char[] cIPAdr;
        public int iPortNr;
        public int uiTimeout;
        public int uiFlag;

        public class dummy1
        {
            object cbFct1;
            object cbFct2;
        }

        public class dummy2
        {
            int iNotifyWithAck;
        }
    }

    /// <summary>
    /// A struct holding an event; copying the struct copies the current subscriber list, so DoEvent
    /// on a copy invokes the handlers that were present when it was copied.
    /// </summary>
    public struct EventTest
    {
        public delegate void SayHalloEventHandler();
        public event SayHalloEventHandler SayHallo;

        public void DoEvent()
        {
            if ((SayHallo != null))
                SayHallo();
        }
    }

    /// <summary>
    /// Scan filter for FEUSB_ScanAndOpen, laid out sequentially. The strings are fixed inline
    /// buffers of 25, 25, 25 and 9 characters, with a character width chosen by CharSet.Auto, so
    /// longer values are cut to fit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct FEUSB_SCANSEARCH
    {
        public Int16 iMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string cFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string cProduct;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string cInterface;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string cDeviceID;
    }

    /// <summary>
    /// Same field names as FEUSB_SCANSEARCH but with an int mask and plain string fields without
    /// fixed sizes.
    /// </summary>
    public struct FEUSB_SCANSEARCH1
    {
        public int iMask;
        public string cFamily;
        public string cProduct;
        public string cInterface;
        public string cDeviceID;
    }

    /// <summary>
    /// Byte-array variant with a 16-bit mask, the type the FEUSB_Scan import takes by ref.
    /// </summary>
    public struct FEUSB_SCANSEARCH_BYTE
    {
        public Int16 iMask;
        public byte[] cFamily;
        public byte[] cProduct;
        public byte[] cInterface;
        public byte[] cDeviceID;
    }
    #endregion // Struct    

    #region Const
    //##########################################################################
    //  SYSTEMDEFINITIONEN
    //##########################################################################

    public sealed class ControlChars
    {
        /// <summary>
        /// Control-character constants; CrLf and NewLine are both carriage return followed by line
        /// feed.
        /// </summary>
        public const char Back = '\x0008';
        public const char Cr = '\x000D';
        public const string CrLf = "\x000D" + "\x000A";
        public const char FormFeed = '\x000C';
        public const char Lf = '\x000A';
        public const string NewLine = "\x000D" + "\x000A";
        public const char NullChar = '\0';
        public const char Quote = '\x0022';
        public const char Tab = '\x0009';
        public const char VerticalTab = '\x000B';
    }
    #endregion // Const
}
