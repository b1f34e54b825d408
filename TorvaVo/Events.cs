/*
 * Event argument types and handler delegates that pass either a raw packet's bytes or an SFBState
 * value with a reason string to subscribers.
 */
using System;

namespace TorvaVo
{
    public class PacketEventArgs : EventArgs
    {
        public byte[] Bytes;

        public PacketEventArgs(byte[] bytes)
        {
            // Stores the caller's array reference, not a copy, so later changes to that array show
            // through Bytes.
            Bytes = bytes;
        }
    }

    public class SFBEventArgs : EventArgs
    {
        public SFBState sfbState { get; private set; }
        public string Reason { get; private set; }
        public SFBEventArgs(SFBState state, string reason)
        {
            sfbState = state;
            Reason = reason;
        }
    }

    public delegate void SFBEventHandler(object sender, SFBEventArgs e);
    public delegate void SFBPacketEventHandler(object sender, PacketEventArgs e);
}
