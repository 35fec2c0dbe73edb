/*
 * Drives the clone session with the radio over the serial port as a step machine. Protocol1
 * decodes replies according to the current step; HandleRecv then advances the step and calls
 * Transfer, which sends the frame for the new step and records when it was sent. The order is
 * Start (config header), Stx, Ack, then repeated ReadData or WriteData blocks from addrBegin to
 * addrEnd, and finally End, which reports completion and closes the port. A separate thread fails
 * the session if five seconds pass without a new send.
 */
using System.Collections.Generic;
using System.Threading;
using Ku;
using Ku.io.serial;

namespace A588
{
    class Serial1 : KuSerial
    {
        /// <summary>
        /// Frame decoder and builder. Its step field is the state that curStep wraps, so the
        /// decoder always judges incoming bytes by the step the sender last moved to.
        /// </summary>
        class Protocol1 : IProtocol
        {
            internal EStep step;

            public byte[] Decode(KuBuffer buffer)
            {
                byte[] ret = new byte[0];
                switch (step)
                {
                    case EStep.Start:
                        // Waits for a 0x06 acknowledge byte anywhere in the buffer; the payload
                        // returned for this step is empty.
                        if (buffer.Find(6, 0) < 0)
                        {
                            return null;
                        }
                        break;
                    case EStep.Stx:
                        // The Stx reply is taken as a fixed 8 bytes.
                        if (buffer.DataCount < 8)
                        {
                            return null;
                        }
                        ret = buffer.GetArray(8, 0);
                        break;
                    case EStep.Ack:
                        if (buffer.Find(6, 0) < 0)
                        {
                            return null;
                        }
                        break;
                    case EStep.ReadData:
                        // Bytes before the first 'W' are dropped. The frame is 'W', two address
                        // bytes, a length byte and that many data bytes, the same layout
                        // DataOfWriteData builds. With length 64 the frame is complete at 68
                        // bytes, and bytes 4 to 67 are returned.
                        int index = buffer.Find((byte)'W', 0);
                        if (index < 0)
                        {
                            return null;
                        }
                        buffer.Remove(index);
                        if (buffer.DataCount < 4)
                        {
                            return null;
                        }
                        if (buffer.DataCount < buffer.Get(3) + 4)
                        {
                            return null;
                        }
                        ret = buffer.GetArray(buffer.Get(3), 4);

                        break;
                    case EStep.WriteData:
                        if (buffer.Find(6, 0) < 0)
                        {
                            return null;
                        }
                        break;
                    case EStep.End:
                        if (buffer.Find(6, 0) < 0)
                        {
                            return null;
                        }
                        break;
                }
                // Whatever else is in the buffer is discarded together with the decoded frame.
                buffer.Clear();
                return ret;
            }

            public List<byte[]> Encode(string name, params object[] args)
            {
                return null;
            }

            internal byte[] DataOfAck()
            {
                return new byte[] { 0x06 };
            }

            internal byte[] DataOfEnd()
            {
                return new byte[] { (byte)'E' };
            }

            internal byte[] DataOfHead()
            {
                return Config.appConfig.clonehead;
            }

            internal byte[] DataOfReadData(int addr, int length)
            {
                // The address is sent high byte first: addr 300 with length 64 gives {'R', 1, 44,
                // 64}. The length must fit in one byte.
                return new byte[] { (byte)'R', (byte)(addr / 256), (byte)(addr % 256), (byte)length };
            }

            internal byte[] DataOfWriteData(int addr, int length)
            {
                byte[] ret = new byte[4 + length];
                ret[0] = (byte)'W';
                ret[1] = (byte)(addr / 256);
                ret[2] = (byte)(addr % 256);
                ret[3] = (byte)length;
                for (int i = 4; i < ret.Length; i++)
                {
                    // The payload is copied from the shared ModData.dataBuffer starting at addr;
                    // only the parameter copy advances here, not the Serial1 field.
                    ret[i] = ModData.dataBuffer[addr++];
                }
                return ret;
            }

            internal byte[] DataOfReadPsw()
            {
                return new byte[] { 0x05 };
            }

            internal byte[] DataOfStx()
            {
                return new byte[] { (byte)'M', 0x02 };
            }

        }

        internal ECloneFlag cloneFlag = ECloneFlag.Read;

        /// <summary>
        /// 开始地址
        /// </summary>
        internal int addrBegin;

        /// <summary>
        /// 结速地址
        /// </summary>
        internal int addrEnd;

        /// <summary>
        /// 当前步骤
        /// </summary>
        internal EStep curStep
        {
            // curStep reads and writes the decoder's step, so Decode and HandleRecv share one
            // state.
            get { return coder.step; }
            set { coder.step = value; }
        }

        /// <summary>
        /// 进度
        /// </summary>
        internal IProgress progress;

        Protocol1 coder;
        bool flagCheckTimeout;
        System.DateTime dtBak;
        Thread threadTimeout;

        internal enum EStep
        {
            Idle = 0,
            Start,
            Stx,
            Ack,
            ReadPsw,
            ReadData,
            WriteData,
            End,
        }

        /// <summary>
        /// Holds the block step (ReadData or WriteData) chosen when the Stx reply arrives; it is
        /// entered after the Ack exchange.
        /// </summary>
        EStep bakStep = EStep.Idle;

        public Serial1()
        {
            coder = new Protocol1();
            Protocol(coder);

            threadTimeout = new Thread(new ThreadStart(CheckTimeout));
        }

        public void Start()
        {
            // The start text goes up before the first byte, so that no reply can come before it.
            progress.OnStart();

            curStep = EStep.Start;
            Transfer();
            // The thread starts after Transfer has recorded dtBak, so the first check measures
            // from the header send. A Thread can be started only once, so Start can run only once
            // per Serial1.
            threadTimeout.Start();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public override void Close()
        {
            // Clearing the flag ends the timeout loop at its next 100 ms check.
            flagCheckTimeout = false;
            base.Close();
        }

        private void CheckTimeout()
        {
            flagCheckTimeout = true;

            try
            {
                while (flagCheckTimeout)
                {
                    // dtBak is refreshed on every Transfer, so this fires when no reply has led to
                    // a new send within 5 seconds. The error goes to the form's IError side and
                    // the port is closed.
                    if (dtBak.AddSeconds(5) <= System.DateTime.Now)
                    {
                        throw new System.Exception(Common.dictLang["9003"]);
                    }
                    Thread.Sleep(100);
                }
            }
            catch (System.Exception ex)
            {
                ((IError)progress).OnError(ex);
                this.Close();
            }
        }

        int addr;

        void Transfer()
        {
            switch (curStep)
            {
                case EStep.Start:
                    Write(coder.DataOfHead());
                    break;

                case EStep.Stx:
                    Write(coder.DataOfStx());
                    break;

                case EStep.Ack:
                    Write(coder.DataOfAck());
                    break;

                case EStep.ReadData:
                    // Blocks are 64 bytes, except 48 at ModData.addrMainSet and 16 at
                    // ModData.addrFreqRange.
                    int length = 64;
                    if (addr == ModData.addrMainSet)
                    {
                        length = 48;
                    }
                    else if (addr == ModData.addrFreqRange)
                    {
                        length = 16;
                    }
                    Write(coder.DataOfReadData(addr, length));
                    break;

                case EStep.WriteData:
                    int length2 = 64;
                    if (addr == ModData.addrMainSet)
                    {
                        length2 = 48;
                    }
                    // When writing, addr advances right after the block is sent, so by the time
                    // the acknowledge arrives addr already points past that block and HandleRecv
                    // only checks for the end.
                    Write(coder.DataOfWriteData(addr, length2));
                    addr += length2;
                    SkipAddr();
                    break;

                case EStep.End:
                    progress.OnStop();
                    Close();
                    break;
            }
            dtBak = System.DateTime.Now;
        }

        protected override void HandleRecv(byte[] datas)
        {
            base.HandleRecv(datas);
            switch (coder.step)
            {
                case EStep.Start:
                    curStep = EStep.Stx;
                    break;

                case EStep.Stx:
                    // The block address resets to addrBegin when the Stx reply arrives, before the
                    // acknowledge is sent.
                    addr = addrBegin;
                    curStep = EStep.Ack;
                    bakStep = cloneFlag == ECloneFlag.Read ? EStep.ReadData : EStep.WriteData;
                    break;

                case EStep.Ack:
                    curStep = bakStep;
                    break;

                case EStep.ReadData:
                    // Read data lands in ModData.dataBuffer at the current address, and addr
                    // advances by the number of bytes received; e.g. a 48-byte block at
                    // addrMainSet moves addr 48 forward.
                    for (int i = 0; i < datas.Length; i++)
                    {
                        ModData.dataBuffer[addr++] = datas[i];
                    }
                    progress.OnProgress(addr - addrBegin, addrEnd - addrBegin);
                    // The session ends only when addr equals addrEnd exactly; otherwise SkipAddr
                    // may jump over a span before the next request.
                    if (addr == addrEnd)
                    {
                        curStep = EStep.End;
                    }
                    else
                    {
                        SkipAddr();
                    }
                    break;

                case EStep.WriteData:
                    progress.OnProgress(addr - addrBegin, addrEnd - addrBegin);
                    if (addr == addrEnd)
                    {
                        curStep = EStep.End;
                    }
                    break;
                case EStep.ReadPsw:
                default:
                    // ReadPsw and any other step send nothing further.
                    return;
            }
            Transfer();
        }

        private void SkipAddr()
        {
            // After the block that ends at 0x0510, both directions continue at
            // ModData.addrMainSet. Reading then jumps from 0x0840 to 0x0D00 and from 0x0D40 to
            // ModData.addrFreqRange; writing jumps from 0x0840 to ModData.addrCh instead.
            if (addr == 0x0510)
            {
                addr = ModData.addrMainSet;
                return;
            }
            if (cloneFlag == ECloneFlag.Read)
            {
                if (addr == 0x0840)
                {
                    addr = 0x0D00;
                    return;
                }
                if (addr == 0x0D40)
                {
                    addr = ModData.addrFreqRange;
                    return;
                }
            }
            else if (addr == 0x0840)
            {
                addr = ModData.addrCh;
            }
        }

        protected override void OnRead(byte[] datas)
        {
            base.OnRead(datas);
        }
        protected override void OnWrote(byte[] datas)
        {
            base.OnWrote(datas);
        }

    }
}
