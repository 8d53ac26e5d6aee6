/*
 * Declares the PC/SC-style smart card API of the native springcard.dll library for C#: status
 * codes, scope, protocol, sharing, disposition and state constants, plus P/Invoke entry points. A
 * caller first gets a context handle from EstablishContext, lists readers with ListReaders, opens
 * a card handle with Connect, exchanges APDUs through Transmit or Control, and releases both
 * handles with Disconnect and ReleaseContext. Every native call returns a uint status code that is
 * compared with SCARD_S_SUCCESS. The three static protocol headers are filled by the static
 * constructor and shared by every Transmit call in the process.
 */
using System.Runtime.InteropServices;

namespace ElbeRa {
    /// <summary>
    /// Protocol control header that TransmitEx takes for both the send and the receive side; two
    /// sequential uint fields make it 8 bytes long, the value the static constructor stores in
    /// cbPciLength.
    /// </summary>
    public struct SCARD_IO_REQUEST
    {
        /// <summary>
        /// Holds one SCARD_PROTOCOL_* value naming the protocol this header is for.
        /// </summary>
        public uint dwProtocol;
        /// <summary>
        /// Byte size of the header, 8 for every header built in this class.
        /// </summary>
        public uint cbPciLength;
    }
	
    /// <summary>
    /// Holds only constants and static members, so it is used as a static facade and never
    /// instantiated; the unsafe wrappers require the project to allow unsafe code.
    /// </summary>
    public abstract class SCARD
    {
        // SCARD_S_SUCCESS
        public const uint SCARD_S_SUCCESS = 0;

        // Smart Card Error Codes
        public const uint SCARD_F_INTERNAL_ERROR = 0x80100001;
        /// <summary>
        /// Every nonzero code listed here has 0x8010 in its upper 16 bits, so a returned status can
        /// be matched against these constants by equality.
        /// </summary>
        public const uint SCARD_E_CANCELLED = 0x80100002;
        public const uint SCARD_E_INVALID_HANDLE = 0x80100003;
        public const uint SCARD_E_INVALID_PARAMETER = 0x80100004;
        public const uint SCARD_E_INVALID_TARGET = 0x80100005;
        public const uint SCARD_E_NO_MEMORY = 0x80100006;
        public const uint SCARD_F_WAITED_TOO_LONG = 0x80100007;
        public const uint SCARD_E_INSUFFICIENT_BUFFER = 0x80100008;
        public const uint SCARD_E_UNKNOWN_READER = 0x80100009;
        public const uint SCARD_E_TIMEOUT = 0x8010000A;
        public const uint SCARD_E_SHARING_VIOLATION = 0x8010000B;
        public const uint SCARD_E_NO_SMARTCARD = 0x8010000C;
        public const uint SCARD_E_UNKNOWN_CARD = 0x8010000D;
        public const uint SCARD_E_CANT_DISPOSE = 0x8010000E;
        public const uint SCARD_E_PROTO_MISMATCH = 0x8010000F;
        public const uint SCARD_E_NOT_READY = 0x80100010;
        public const uint SCARD_E_INVALID_VALUE = 0x80100011;
        public const uint SCARD_E_SYSTEM_CANCELLED = 0x80100012;
        public const uint SCARD_F_COMM_ERROR = 0x80100013;
        public const uint SCARD_F_UNKNOWN_ERROR = 0x80100014;
        public const uint SCARD_E_INVALID_ATR = 0x80100015;
        public const uint SCARD_E_NOT_TRANSACTED = 0x80100016;
        public const uint SCARD_E_READER_UNAVAILABLE = 0x80100017;
        public const uint SCARD_E_P_SHUTDOWN = 0x80100018;
        public const uint SCARD_E_PCI_TOO_SMALL = 0x80100019;
        public const uint SCARD_E_READER_UNSUPPORTED = 0x8010001A;
        public const uint SCARD_E_DUPLICATE_READER = 0x8010001B;
        public const uint SCARD_E_CARD_UNSUPPORTED = 0x8010001C;
        public const uint SCARD_E_NO_SERVICE = 0x8010001D;
        public const uint SCARD_E_SERVICE_STOPPED = 0x8010001E;
        public const uint SCARD_E_UNEXPECTED = 0x8010001F;
        public const uint SCARD_E_UNSUPPORTED_FEATURE = 0x80100022;
        public const uint SCARD_E_NO_READERS_AVAILABLE = 0x8010002E;
        public const uint SCARD_E_COMM_DATA_LOST = 0x8010002F;
        public const uint SCARD_W_UNSUPPORTED_CARD = 0x80100065;
        public const uint SCARD_W_UNRESPONSIVE_CARD = 0x80100066;
        public const uint SCARD_W_UNPOWERED_CARD = 0x80100067;
        public const uint SCARD_W_RESET_CARD = 0x80100068;
        public const uint SCARD_W_REMOVED_CARD = 0x80100069;
        public const uint SCARD_W_INSERTED_CARD = 0x8010006A;

        // Scopes
        public const uint SCARD_SCOPE_USER = 0;
        /// <summary>
        /// Scope values are passed as dwScope to EstablishContext and are plain numbers, not bit
        /// flags.
        /// </summary>
        public const uint SCARD_SCOPE_TERMINAL = 1;
        public const uint SCARD_SCOPE_SYSTEM = 2;
        public const uint SCARD_SCOPE_GLOBAL = 3;

        // Protocols
        public const uint SCARD_PROTOCOL_T0 = 0x00000001;       // T=0 active protocol.
        public const uint SCARD_PROTOCOL_T1 = 0x00000002;       // T=1 active protocol.
        /// <summary>
        /// Tx is the bitwise OR of T0 and T1 (0x1 | 0x2 = 0x3), so passing it as
        /// dwPreferredProtocols to Connect lets the card use either protocol.
        /// </summary>
        public const uint SCARD_PROTOCOL_Tx = 0x00000003;       // T=0 or T=1 active protocol.
        public const uint SCARD_PROTOCOL_RAW = 0x00001000;
        public const uint SCARD_PROTOCOL_PTS = 0x00002000;
        public const uint SCARD_PROTOCOL_HIS = 0x00004000;
        public const uint SCARD_PROTOCOL_EMV = 0x00008000;
        /// <summary>
        /// S10 is 0x9, which shares bits with S9 (0x8) and T0 (0x1), so check for it by equality
        /// and not with a bit mask.
        /// </summary>
        public const uint SCARD_PROTOCOL_S9  = 0x00000008;
        public const uint SCARD_PROTOCOL_S10 = 0x00000009;

        // Sharing mode
        public const uint SCARD_SHARE_EXCLUSIVE = 0x00000001;    // Exclusive mode only
        /// <summary>
        /// Sharing modes are numbered values for Connect's dwShareMode; DIRECT is 3 as its own
        /// mode, not EXCLUSIVE combined with SHARED.
        /// </summary>
        public const uint SCARD_SHARE_SHARED = 0x00000002;       // Shared mode only
        public const uint SCARD_SHARE_DIRECT = 0x00000003;       // Raw mode only

        // Disconnect method
        public const uint SCARD_LEAVE_CARD = 0x00000000;         // Don't do anything special on close
        /// <summary>
        /// Disposition values for Disconnect's dwDisposition, also numbered rather than combinable
        /// flags.
        /// </summary>
        public const uint SCARD_RESET_CARD = 0x00000001;         // Reset the card on close
        public const uint SCARD_UNPOWER_CARD = 0x00000002;       // Power down the card on close
        public const uint SCARD_EJECT_CARD = 0x00000003;         // Eject the card on close

        // State flags
        public const uint SCARD_UNKNOWN = 0x00000001;            // This value implies the driver is unaware of the current state of the reader.
        /// <summary>
        /// These reader state values are distinct powers of two, so a state word can be tested
        /// against each one with a bitwise AND.
        /// </summary>
        public const uint SCARD_ABSENT = 0x00000002;             // This value implies there is no card in the reader.
        public const uint SCARD_PRESENT = 0x00000004;            // This value implies there is a card is present in the reader, but that it has not been moved into position for use.
        public const uint SCARD_SWALLOWED = 0x00000008;          // This value implies there is a card in the reader in position for use. The card is not powered.
        public const uint SCARD_POWERED = 0x00000010;            // This value implies there is power is being provided to the card, but the Reader Driver is unaware of the mode of the card.
        public const uint SCARD_NEGOTIABLE = 0x00000020;         // This value implies the card has been reset and is awaiting PTS negotiation.
        public const uint SCARD_SPECIFIC = 0x00000040;           // This value implies the card has been reset and specific communication protocols have been established.

        // State flags for SCardGetStatusChange
        public const uint SCARD_STATE_UNAWARE = 0x00000000;		// App wants status
        /// <summary>
        /// UNAWARE is zero, so a bitwise AND can never detect it; compare the whole state word
        /// against it instead.
        /// </summary>
        public const uint SCARD_STATE_IGNORE = 0x00000001;		// Ignore this reader
        public const uint SCARD_STATE_CHANGED = 0x00000002;		// State has changed
        public const uint SCARD_STATE_UNKNOWN = 0x00000004;		// Reader unknown for status
        public const uint SCARD_STATE_UNAVAILABLE = 0x00000008;	// Status unavailable
        public const uint SCARD_STATE_EMPTY = 0x00000010;		// Reader is empty
        public const uint SCARD_STATE_PRESENT = 0x00000020;		// Card inserted
        public const uint SCARD_STATE_ATRMATCH = 0x00000040;	// ATR match
        public const uint SCARD_STATE_EXCLUSIVE = 0x00000080;	// Exclusive mode
        public const uint SCARD_STATE_INUSE = 0x00000100;		// Shared mode
        public const uint SCARD_STATE_MUTE = 0x00000200;		// Unrespondant card

        // Card events
        public const uint SCARD_RESET = 0x00000001;
        /// <summary>
        /// Event values are separate bits, so several events can be reported together in one word.
        /// </summary>
        public const uint SCARD_INSERTED = 0x00000002;
        public const uint SCARD_REMOVED = 0x00000004;

        // Block status indications
        public const uint BLOCK_STATUS_RESUME    = 0x000000FF;
        /// <summary>
        /// Status values for blocking operations, as opposed to the error codes above.
        /// </summary>
        public const uint BLOCK_STATUS_BLOCKING  = 0x000000FA;

        // ATR length
        public const uint SCARD_ATR_LENGTH = 33;

        /// <summary>
        /// Headers shared by the whole process and passed by ref to native code, so any change a
        /// caller makes to them affects every later call.
        /// </summary>
        public static SCARD_IO_REQUEST g_rgSCardT0Pci;
        public static SCARD_IO_REQUEST g_rgSCardT1Pci;
        public static SCARD_IO_REQUEST g_rgSCardRawPci;
		
        /// <summary>
        /// Runs once before the class is first used, so Transmit always finds the T=0 header set
        /// up; 8 is the byte size of SCARD_IO_REQUEST, two 4-byte uints.
        /// </summary>
        static SCARD()
        {
            g_rgSCardT0Pci.dwProtocol = SCARD_PROTOCOL_T0;
            g_rgSCardT0Pci.cbPciLength = 8;
            g_rgSCardT1Pci.dwProtocol = SCARD_PROTOCOL_T1;
            g_rgSCardT1Pci.cbPciLength = 8;
            g_rgSCardRawPci.dwProtocol = SCARD_PROTOCOL_RAW;
            g_rgSCardRawPci.cbPciLength = 8;
        }

        /// <summary>
        /// phContext receives the context handle that nearly every other call in this class takes
        /// as hContext; the two reserved arrays are passed through unchanged.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardEstablishContext", CharSet = CharSet.Unicode)]
        public static extern uint EstablishContext(
            uint dwScope,
            byte[] pvReserved1,
            byte[] pvReserved2,
            ref uint phContext);

        [DllImport("springcard.dll", EntryPoint = "SCardReleaseContext", CharSet = CharSet.Unicode)]
        public static extern uint ReleaseContext(
            uint hContext);

        /// <summary>
        /// mszReaders receives the reader names as one char array of null-terminated strings, and
        /// pcchReaders carries that array's length in characters, in and out; MultiStringCount and
        /// MultiStringItem can split the result.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardListReadersW", CharSet = CharSet.Unicode)]
        public static extern uint ListReaders(
            uint hContext,
            char[] mszGroups,
            char[] mszReaders,
            ref uint pcchReaders);

        /// <summary>
        /// szReader must be a null-terminated char array; on success phCard receives the card
        /// handle for Transmit, Control, Status and Disconnect, and pdwActiveProtocol receives the
        /// protocol that was chosen.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardConnectW", CharSet = CharSet.Unicode)]
        public static extern uint Connect(
            uint hContext,
            char[] szReader,
            uint dwShareMode,
            uint dwPreferredProtocols,
            ref uint phCard,
            ref uint pdwActiveProtocol);

        [DllImport("springcard.dll", EntryPoint = "SCardDisconnect", CharSet = CharSet.Unicode)]
        public static extern uint Disconnect(
            uint hCard,
            uint dwDisposition);

        /// <summary>
        /// pcchReaderLen and pbcAtrLen are in/out lengths of the caller's buffers; an ATR buffer of
        /// SCARD_ATR_LENGTH (33) bytes is the size this class defines for an ATR.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardStatusW", CharSet = CharSet.Unicode)]
        public static extern uint Status(
            uint hCard,
            char[] mszReaderNames,
            ref uint pcchReaderLen,
            ref uint pdwState,
            ref uint pdwProtocol,
            byte[] pbAtr,
            ref uint pbcAtrLen);

        [DllImport("springcard.dll", EntryPoint = "SCardTransmit", CharSet = CharSet.Unicode)]
        public static extern uint TransmitEx(
            uint hCard,
            ref SCARD_IO_REQUEST pioSendPci,
            byte[] pbSendBuffer,
            uint cbSendLength,
            ref SCARD_IO_REQUEST pioRecvPci,
            byte[] pbRecvBuffer,
            ref uint pcbRecvLength);

        /// <summary>
        /// Passes the T=0 header as both the send and the receive header, whatever protocol Connect
        /// negotiated; because g_rgSCardT0Pci goes by ref twice, any write to the receive header
        /// ends up in that shared static. pcbRecvLength carries the receive buffer's capacity in
        /// and the received byte count out.
        /// </summary>
        public static uint Transmit(
            uint hCard,
            byte[] pbSendBuffer,
            uint cbSendLength,
            byte[] pbRecvBuffer,
            ref uint pcbRecvLength)
        {
            return TransmitEx(
                hCard,
                ref g_rgSCardT0Pci,
                pbSendBuffer,
                cbSendLength,
                ref g_rgSCardT0Pci,
                pbRecvBuffer,
                ref pcbRecvLength);
        }

        /// <summary>
        /// Sends a command to the reader over an open card handle, using caller-sized buffers with
        /// explicit lengths in the same way as Transmit.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardControl", CharSet = CharSet.Unicode)]
        public static extern uint Control(
            uint hCard,
            byte[] pbSendBuffer,
            uint cbSendLength,
            byte[] pbRecvBuffer,
            ref uint pcbRecvLength);

        [DllImport("springcard.dll", EntryPoint = "SCardGetLastError", CharSet = CharSet.Unicode)]
        public static extern uint GetLastError(
            uint hContext);

        [DllImport("springcard.dll", EntryPoint = "SCardErrorToStringW", CharSet = CharSet.Unicode)]
        private static unsafe extern char* ErrorToStringW(
            uint hContext,
            uint dwErrCode);

        /// <summary>
        /// Turns the native message pointer into a managed string by reading characters up to the
        /// first null; a null pointer yields an empty string.
        /// </summary>
        public static unsafe string ErrorToString(
            uint hContext,
            uint dwErrCode)
        {
            char* pp = ErrorToStringW(
                hContext,
                dwErrCode);

            return new string(pp);
        }

        [DllImport("springcard.dll", EntryPoint = "SCardISOErrorToStringW", CharSet = CharSet.Unicode)]
        private static unsafe extern char* ISOErrorToStringW(
            uint hContext,
            byte sw1,
            byte sw2);

        /// <summary>
        /// sw1 and sw2 are the two status bytes that end a card response, for example 0x90 and
        /// 0x00; the text comes back as a native pointer and is converted the same way as in
        /// ErrorToString.
        /// </summary>
        public static unsafe string ISOErrorToString(
            uint hContext,
            byte sw1,
            byte sw2)
        {
            char* pp = ISOErrorToStringW(
                hContext,
                sw1,
                sw2);

            return new string(pp);
        }

        [DllImport("springcard.dll", EntryPoint = "SCardMultiStringCountW", CharSet = CharSet.Unicode)]
        public static extern uint MultiStringCount(
            uint hContext,
            char[] szMulti);

        [DllImport("springcard.dll", EntryPoint = "SCardMultiStringItemW", CharSet = CharSet.Unicode)]
        private static unsafe extern char* MultiStringItemW(
            uint hContext,
            char[] szMulti,
            uint dwItem);

        /// <summary>
        /// dwItem selects one string out of a multi-string such as the ListReaders output; the
        /// native pointer is copied into a new managed string up to its null terminator.
        /// </summary>
        public static unsafe string MultiStringItem(
            uint hContext,
            char[] szMulti,
            uint dwItem)
        {
            char* pp = MultiStringItemW(
                hContext,
                szMulti,
                dwItem);

            return new string(pp);
        }

        /// <summary>
        /// Fills the caller's char buffer szText, whose size is given by wLen.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardGetLibraryW", CharSet = CharSet.Unicode)]
        public static extern uint GetLibrary(
            char[] szText,
            uint wLen);

        /// <summary>
        /// pvMem receives the address of the block through ref; FreeMemory takes that address back
        /// by value, together with a context handle.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardAllocMemory", CharSet = CharSet.Unicode)]
        public static extern uint AllocMemory(
            uint hContext,
            ref System.IntPtr pvMem,
            uint dwSize);

        [DllImport("springcard.dll", EntryPoint = "SCardFreeMemory", CharSet = CharSet.Unicode)]
        public static extern uint FreeMemory(
            uint hContext,
            System.IntPtr pvMem);

        /// <summary>
        /// These conversion calls write into a caller-supplied buffer whose capacity is given by
        /// the length argument just before the input text or bytes.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardStringToBinW", CharSet = CharSet.Unicode)]
        public static extern uint StringToBin(
            uint hContext,
            byte[] pvResult,
            uint dwResultLen,
            char[] szText);

        [DllImport("springcard.dll", EntryPoint = "SCardHexToStringW", CharSet = CharSet.Unicode)]
        public static extern uint HexToString(
            uint hContext,
            char[] szResult,
            uint dwResultLen,
            char[] szText);

        [DllImport("springcard.dll", EntryPoint = "SCardBinToStringW", CharSet = CharSet.Unicode)]
        public static extern uint BinToString(
            uint hContext,
            char[] szResult,
            uint dwResultLen,
            byte[] pvMem,
            uint dwSize);

        /// <summary>
        /// Unlike the calls above, this one takes no explicit capacity for pbResult.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardHexToByte", CharSet = CharSet.Unicode)]
        public static extern uint HexToByte(
            uint hContext,
            byte[] pbResult,
            char[] szText);

        /// <summary>
        /// Takes no arguments and returns one character straight from the native library.
        /// </summary>
        [DllImport("springcard.dll", EntryPoint = "SCardGetGCRFamily", CharSet = CharSet.Unicode)]
        public static extern char GetGCRFamily();
    }
}
