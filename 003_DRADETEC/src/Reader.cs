/*
 * Forwards reader operations to one of two device classes, chosen by the ReaderType passed to
 * Connect. Connect stores that type in _device and creates a new instance of the matching class.
 * Each later call either switches on _device or goes through the Model property, and returns the
 * device's result unchanged. With no device object, int calls return -1 and string calls return an
 * empty string. This covers the time before Connect creates one and the time after Disconnect
 * clears both fields. Disconnect leaves _device as it was, and the null checks stop calls from
 * reaching a released object.
 */
namespace DRADETEC
{
    public class Reader
    {
        /* 리더기 타입 정의 */
        public enum ReaderType : int
        {
            /// <summary>
            /// Connecting with None creates no device, so Connect returns -1 and every other call
            /// returns its default.
            /// </summary>
            None = 0,
            JALBEVIK100MR = 1,
            RR3036 = 2,
        };

        /// <summary>
        /// Holds the JALBEVIK100MR instance. It is assigned only when Connect gets that type, and
        /// Disconnect clears it.
        /// </summary>
        private JALBEVIK100MR _rr9097 = null;
        /// <summary>
        /// Holds the RR3036 instance under the same rules.
        /// </summary>
        private RR3036 _rr3036 = null;

        /// <summary>
        /// Picks the branch in every switch and in Model. Connect sets it before the device's own
        /// Connect runs, so it keeps the new type even when that connection fails.
        /// </summary>
        private ReaderType _device = ReaderType.None;

        /// <summary>
        /// The connected model as IExplicitInterface, or null when none is connected.
        /// </summary>
        private IExplicitInterface Model
        {
            get { return _device == ReaderType.JALBEVIK100MR ? (IExplicitInterface)_rr9097 : _device == ReaderType.RR3036 ? _rr3036 : null; }
        }

        private bool IsOpen { get; }
        private string ErrorMsg { get; }

        private char TagSplit { get; set; }
        private char Multi { get; set; }

        /// <summary>
        /// Returns the device's own Connect result, or -1 for None. The new object is kept whatever
        /// that result is, so later calls still reach it. For example, Connect(ReaderType.RR3036,
        /// "COM3") leaves _rr3036 set and returns whatever RR3036.Connect returned.
        /// </summary>
        public int Connect(ReaderType device, string port)
        {
            int retVal = -1;
            _device = device;
            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        _rr9097 = new JALBEVIK100MR();
                        retVal = _rr9097.Connect(port);
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        _rr3036 = new RR3036();
                        retVal = _rr3036.Connect(port);
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Returns -1 when there is no device object, and otherwise the device's result.
        /// </summary>
        public int Disconnect()
        {
            int retVal = -1;
            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.Disconnect();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.Disconnect();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;
            }
            // Both fields are cleared even when the device reports failure or _device is None, so
            // only a new Connect makes the other calls do work again.
            _rr9097 = null;
            _rr3036 = null;
            return retVal;
        }


        /// <summary>
        /// Empty when no device object exists; otherwise the device's own info string.
        /// </summary>
        public string GetReaderInfo()
        {
            string retVal = string.Empty;
            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.GetReaderInfo();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.GetReaderInfo();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// GetUID_SingleEx, GetUID_Single, GetUID and GetUID2 all follow one pattern. They call the
        /// device method of the same name when its object exists, and otherwise return an empty
        /// string.
        /// </summary>
        public string GetUID_SingleEx()
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.GetUID_SingleEx();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.GetUID_SingleEx();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Forwards to the device's GetUID_Single; an empty string means no device object.
        /// </summary>
        public string GetUID_Single()
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.GetUID_Single();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.GetUID_Single();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Forwards to the device's GetUID under the same empty-string rule.
        /// </summary>
        public string GetUID()
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.GetUID();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.GetUID();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }


            return retVal;
        }

        /// <summary>
        /// Forwards to the device's GetUID2 under the same empty-string rule.
        /// </summary>
        public string GetUID2()
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.GetUID2();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.GetUID2();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// Returns -1 without a device object, and the device's TagInit result otherwise.
        /// </summary>
        public int TagInit()
        {
            int retVal = -1;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.TagInit();
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.TagInit();
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// The uid string is handed to the device as given; nothing here checks its format.
        /// </summary>
        public int Select(string uid)
        {
            int retVal = -1;
            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.Select(uid);
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.Select(uid);
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// number is passed through without parsing, and its meaning is left to the device class.
        /// </summary>
        public string ReadMemory(string number)
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.ReadMemory(number);
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.ReadMemory(number);
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }


            return retVal;
        }

        /// <summary>
        /// Works like ReadMemory, with uid passed through as well.
        /// </summary>
        public string ReadMemory_TagSelect(string number, string uid)
        {
            string retVal = string.Empty;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.ReadMemory_TagSelect(number, uid);
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.ReadMemory_TagSelect(number, uid);
                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// The type argument is not used. JALBEVIK100MR is always called with TagType.B, and RR3036
        /// returns -1.
        /// </summary>
        public int WriteMemory(TagType type, string number, string writeData)
        {
            int retVal = -1;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097.WriteMemory(JALBEVIK100MR.TagType.B, number, writeData);
                        }
                    }
                    break;
                case ReaderType.None:
                    break;
                case ReaderType.RR3036:
                    break;

            }
            return retVal;
        }

        /// <summary>
        /// The type argument is ignored here too. JALBEVIK100MR gets TagType.B through its
        /// _WriteMemory_TagSelect method, and RR3036 gets its own TagType.B. Unlike in WriteMemory,
        /// both models are reached here.
        /// </summary>
        public int WriteMemory_TagSelect(TagType type, string number, string writeData, string uid)
        {
            int retVal = -1;

            switch (_device)
            {
                case ReaderType.JALBEVIK100MR:
                    {
                        if (_rr9097 != null)
                        {
                            retVal = _rr9097._WriteMemory_TagSelect(JALBEVIK100MR.TagType.B, number, writeData, uid);
                        }
                    }
                    break;
                case ReaderType.RR3036:
                    {
                        if (_rr3036 != null)
                        {
                            retVal = _rr3036.WriteMemory_TagSelect(RR3036.TagType.B, number, writeData, uid);

                        }
                    }
                    break;
                case ReaderType.None:
                    break;

            }
            return retVal;
        }


        /// <summary>
        /// This and the EAS and book/user methods below go to the connected model through
        /// IExplicitInterface. The int versions return -1 and the string versions empty when no
        /// model is connected.
        /// </summary>
        public int SetEAS()
        {
            int retVal = -1;
            // After Disconnect both fields are null, so Model is null and -1 comes back even
            // though _device still names a model.
            if (Model != null) retVal = Model.SetEAS();

            return retVal;
        }

        public int SetEAS_Select(string uid)
        {
            int retVal = -1;
            // uid goes to the model's SetEAS_Select unchanged.
            if (Model != null) retVal = Model.SetEAS_Select(uid);
            return retVal;
        }

        public int ResetEAS_Select(string uid)
        {
            int retVal = -1;
            // Follows the same null rule as SetEAS; ResetEAS_Select gets the uid as given.
            if (Model != null) retVal = Model.ResetEAS_Select(uid);
            return retVal;
        }

        public int ResetEAS()
        {
            int retVal = -1;
            // Returns -1 without a model; otherwise the model's ResetEAS result.
            if (Model != null) retVal = Model.ResetEAS();

            return retVal;
        }

        public int WriteBook(string LibNo, string ReqNo)
        {
            int retVal = -1;
            // LibNo and ReqNo go straight to the model, and nothing here checks their length or
            // format.
            if (Model != null) retVal = Model.WriteBook(LibNo, ReqNo);

            return retVal;
        }

        public int WriteBook_Select(string LibNo, string ReqNo, string uid)
        {
            int retVal = -1;
            // Works like WriteBook, with uid passed through as well.
            if (Model != null) retVal = Model.WriteBook_Select(LibNo, ReqNo, uid);

            return retVal;
        }

        public int WriteUser(string LibNo, string UserID)
        {
            int retVal = -1;
            // LibNo and UserID go to the model unchanged.
            if (Model != null) retVal = Model.WriteUser(LibNo, UserID);
            return retVal;
        }

        public int WriteUser_Select(string LibNo, string UserID, string uid)
        {
            int retVal = -1;
            // Works like WriteUser, with uid passed through as well.
            if (Model != null) retVal = Model.WriteUser_Select(LibNo, UserID, uid);
            return retVal;
        }

        public string ReadBook()
        {
            string retVal = string.Empty;
            // Empty when no model is connected; otherwise the model's ReadBook text.
            if (Model != null) retVal = Model.ReadBook();

            return retVal;
        }

        public string ReadBook_Select(string uid)
        {
            string retVal = string.Empty;
            // Works like ReadBook, with uid passed through.
            if (Model != null) retVal = Model.ReadBook_Select(uid);
            return retVal;
        }

        public string ReadUser()
        {
            string retVal = string.Empty;
            // Empty when no model is connected; otherwise the model's ReadUser text.
            if (Model != null) retVal = Model.ReadUser();

            return retVal;
        }

        public string ReadUser_Select(string uid)
        {
            string retVal = string.Empty;
            // Works like ReadUser, with uid passed through.
            if (Model != null) retVal = Model.ReadUser_Select(uid);

            return retVal;
        }
    }
}
