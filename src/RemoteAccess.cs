/*
 * Routes each read or write of the control mode, DY outputs, AY output type and AY value to a
 * protocol object chosen by raParams.NetworkType, and defines the exception these calls raise.
 * Every public method has the same shape: switch on the network type, create a fresh
 * RemoteAccess_BN, RemoteAccess_CC or RemoteAccess_MB, forward the same raParams object, and
 * translate failures into RemoteAccessException. No state is kept between calls, because a new
 * protocol object is built for each one. Callers read failures from ErrorKind, ErrorCode and the
 * composed Message of the exception.
 */
using Emu4RemoteMonitor.Resource;
using Emu4RemoteMonitor.Util;
using System;
using System.Windows.Forms;

namespace Emu4RemoteMonitor
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls in any order.
    /// </summary>
    public class RemoteAccess
    {
        public RemoteAccess()
        {
        }

        /// <summary>
        /// Reads the control mode through the handler for raParams.NetworkType. A NetworkType other
        /// than Bnet, CCLink or ModbusRtu matches no case, so the method returns without doing
        /// anything or throwing.
        /// </summary>
        public void ReadControlMode(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.ReadControlMode(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.ReadControlMode(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.ReadControlMode(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                // A RemoteAccessException from a handler already carries its own kind and error
                // codes, so it is rethrown unchanged with its stack trace. This clause must stay
                // ahead of the general one, or a VerifyPassword or WriteData error raised inside a
                // read would be rewrapped as ReadData and lose its codes.
                throw;
            }
            catch (Exception e)
            {
                // Any other exception becomes a ReadData error, and the original stays reachable
                // as InnerException.
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, e);
            }
        }

        /// <summary>
        /// Same dispatch as ReadControlMode, but unexpected failures are reported as WriteData.
        /// </summary>
        public void WriteControlMode(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.WriteControlMode(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.WriteControlMode(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.WriteControlMode(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, e);
            }
        }

        /// <summary>
        /// Reads the DY outputs with the same dispatch and the same ReadData mapping as
        /// ReadControlMode.
        /// </summary>
        public void ReadDY(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.ReadDY(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.ReadDY(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.ReadDY(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, e);
            }
        }

        /// <summary>
        /// Writes a DY output; unexpected failures become WriteData errors.
        /// </summary>
        public void WriteDY(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.WriteDY(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.WriteDY(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.WriteDY(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, e);
            }
        }

        /// <summary>
        /// Reading the AY output type counts as a data read, so unexpected failures become ReadData
        /// errors.
        /// </summary>
        public void ReadAYType(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.ReadAYType(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.ReadAYType(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.ReadAYType(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, e);
            }
        }

        /// <summary>
        /// Reads the AY value; unexpected failures become ReadData errors.
        /// </summary>
        public void ReadAY(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.ReadAY(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.ReadAY(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.ReadAY(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.ReadData, e);
            }
        }

        /// <summary>
        /// Writes the AY value; unexpected failures become WriteData errors.
        /// </summary>
        public void WriteAY(RemoteAccessParams raParams)
        {
            try
            {
                switch (raParams.NetworkType)
                {
                    case NetworkTypeEnum.Bnet:
                        RemoteAccess_BN objRaBnet = new RemoteAccess_BN();
                        objRaBnet.WriteAY(raParams);
                        break;
                    case NetworkTypeEnum.CCLink:
                        RemoteAccess_CC objRaCC = new RemoteAccess_CC();
                        objRaCC.WriteAY(raParams);
                        break;
                    case NetworkTypeEnum.ModbusRtu:
                        RemoteAccess_MB objRaMB = new RemoteAccess_MB();
                        objRaMB.WriteAY(raParams);
                        break;
                }
            }
            catch (RemoteAccessException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteData, e);
            }
        }
    }

    #region Exception
    /// <summary>
    /// The base message is always empty, and the text is built on demand from ErrorKind and the
    /// error codes. Because those properties are settable, changing one after construction changes
    /// Message.
    /// </summary>
    public class RemoteAccessException : Exception
    {
        public enum ErrorKindEnum
        {
            Unknown = 0,
            ReadData,
            WriteData,
            VerifyPassword,
            ReadESData,
            WriteControlLog,
        }

        public ErrorKindEnum ErrorKind { get; set; }
        public string ResponseErrorCode { get; set; }
        public string CommunicationErrorCode { get; set; }
        /// <summary>
        /// Picks one code to show. The communication code wins whenever it is non-empty, the
        /// response code is used only otherwise, and two null or empty codes give an empty string.
        /// Example: response "12" with a null communication code gives "12"; with communication
        /// code "7" as well, it gives "7".
        /// </summary>
        public string ErrorCode
        {
            get
            {
                if (!string.IsNullOrEmpty(CommunicationErrorCode))
                {
                    return CommunicationErrorCode;
                }
                else if (!string.IsNullOrEmpty(ResponseErrorCode))
                {
                    return ResponseErrorCode;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// The codes stay null here, so ErrorCode is empty and Message shows the kind text alone.
        /// </summary>
        public RemoteAccessException(ErrorKindEnum errorKind)
            : base(string.Empty)
        {
            this.ErrorKind = errorKind;
        }

        /// <summary>
        /// RemoteAccess uses this overload to wrap unexpected exceptions, so the cause survives as
        /// InnerException.
        /// </summary>
        public RemoteAccessException(ErrorKindEnum errorKind, Exception innerException)
            : base(string.Empty, innerException)
        {
            this.ErrorKind = errorKind;
        }

        /// <summary>
        /// Either code may be null or empty; ErrorCode decides which one appears in Message.
        /// </summary>
        public RemoteAccessException(ErrorKindEnum errorKind, string responseErrorCode, string communicationErrorCode)
            : base(string.Empty)
        {
            this.ErrorKind = errorKind;
            this.ResponseErrorCode = responseErrorCode;
            this.CommunicationErrorCode = communicationErrorCode;
        }

        /// <summary>
        /// Maps the kind to a localized resource string from AppException. Unknown uses fixed
        /// English text instead.
        /// </summary>
        public override string Message
        {
            get
            {
                string errorMessage = string.Empty;
                // An ErrorKind value outside the enum matches no case and leaves the text empty,
                // although a code can still be appended below.
                switch (ErrorKind)
                {
                    case ErrorKindEnum.Unknown:
                        errorMessage = "Unknown error.";
                        break;
                    case ErrorKindEnum.ReadData:
                        errorMessage = AppException.Err_ReadData;
                        break;
                    case ErrorKindEnum.WriteData:
                        errorMessage = AppException.Err_WriteData;
                        break;
                    case ErrorKindEnum.VerifyPassword:
                        errorMessage = AppException.Err_VerifyPassword;
                        break;
                    case ErrorKindEnum.ReadESData:
                        errorMessage = AppException.Err_ReadESData;
                        break;
                    case ErrorKindEnum.WriteControlLog:
                        errorMessage = AppException.Err_WriteControlLog;
                        break;
                }

                // Example: kind WriteData with ErrorCode "12" yields the WriteData text, a
                // newline, then "(12)". With no code, the text is returned alone.
                if (!string.IsNullOrEmpty(ErrorCode))
                {
                    errorMessage = string.Format("{0}\n({1})", errorMessage, ErrorCode);
                }

                return errorMessage;
            }
        }
    }
    #endregion
}
