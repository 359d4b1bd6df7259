namespace CS.Device
{
    /// <summary>
    /// Handles one packet from a robot: the command letter first, without frame header and trailer.
    /// </summary>
    public delegate void ParsePacket(char[] packet);
}
