/*
 * Empty serializable object whose arrival alone tells the peer it may send a frame.
 */
using System;

namespace MEdiaSpaceCore
{
    [Serializable]
    class ACKPacket
    {
    }
}
