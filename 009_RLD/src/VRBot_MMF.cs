/*
 * Exchanges data with another process through a named memory-mapped file. The file is split into
 * eight 128 KB outgoing slots followed by eight 16 KB incoming slots, and each slot starts with a
 * counter. SendPacket writes into the slot given by its own counter modulo 8, while GetCommand
 * finds the highest counter among the incoming slots to locate the newest message. Start must run
 * first to open the views, and SetBot must run before GetCommand turns command 2001 into LED and
 * wheel-speed calls.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using UnityEngine;

public class VRBot_MMF
{
    byte[] _SendBuffer = new byte[IMGPACK_SIZE];
    byte[] _ReceivBuffer = new byte[IMGPACK_SIZE];
    object _MSGLock = new object();
    BRASAREL_Bot brasarel_bot;
    int MyEntityID;

    const int IMGPACK_SIZE = 128 * 1024;
    const int MSGPACK_SIZE = 16 * 1024;
    const int TOTAL_PACK = 8;

    const int TOTAL_IMG_BUFFER = IMGPACK_SIZE * TOTAL_PACK;
    const int TOTAL_MSG_BUFFER = MSGPACK_SIZE * TOTAL_PACK;

    /// <summary>
    /// 8 × 131072 + 8 × 16384 = 1179648 bytes.
    /// </summary>
    const int TOTAL_BUFFER = TOTAL_IMG_BUFFER + TOTAL_MSG_BUFFER; //1.125M byte
    int curSendPack = 0, curRcvPack = 0;

    MemoryMappedViewStream _MMV_Wr;
    MemoryMappedViewStream _MMV_Rd;
    MemoryMappedFile _MM_file;

    public void SetBot(BRASAREL_Bot bot)
    {
        brasarel_bot = bot;
    }

    int ReadInt_MMF()
    {
        byte[] tmp = new byte[4];
        _MMV_Rd.Read(tmp, 0, 4);
        return BitConverter.ToInt32(tmp, 0);
    }

    public void Start(string MMF_File, int MMF_ID)
    {
        MyEntityID = MMF_ID;
        // The write view covers the image slots at the start of the region, and the read view
        // covers the message slots after them.
        _MM_file = MemoryMappedFile.CreateOrOpen(MMF_File, TOTAL_BUFFER);
        _MMV_Wr = _MM_file.CreateViewStream(0, TOTAL_IMG_BUFFER, MemoryMappedFileAccess.Write);
        _MMV_Rd = _MM_file.CreateViewStream(TOTAL_IMG_BUFFER, TOTAL_MSG_BUFFER, MemoryMappedFileAccess.Read);
    }

    public int GetCommand()
    {
        try
        {
            int pre_RecvPack = curRcvPack;
            // The newest counter is the maximum first int across all eight slots.
            curRcvPack = 0;
            for (int i = 0; i < TOTAL_PACK; i++)
            {
                _MMV_Rd.Seek(i * MSGPACK_SIZE, SeekOrigin.Begin);
                int pack = ReadInt_MMF();
                if (curRcvPack < pack)
                {
                    curRcvPack = pack;
                }
            }
            // curRcvPack keeps the new value even if the checks below fail, so each message is
            // considered once.
            if (pre_RecvPack == curRcvPack)
            {
                //no new message
                return 0;
            }
            // The newest counter picks the slot, so counters 9 through 16 select slot 16 % 8 = 0.
            int new_loc = curRcvPack % TOTAL_PACK;
            _MMV_Rd.Seek(new_loc * MSGPACK_SIZE, SeekOrigin.Begin);
            // A slot holds, as ints, the counter, entity ID, command ID, left speed, right speed
            // and LED color.
            int len = ReadInt_MMF();
            int EntityID = ReadInt_MMF();
            if (EntityID != MyEntityID)
            {
                return -1;
            }
            int CMD_ID = ReadInt_MMF();
            if (CMD_ID != 2001)
            {
                return -1;
            }

            int l_speed = ReadInt_MMF();
            int r_speed = ReadInt_MMF();
            int ledColor = ReadInt_MMF();

            brasarel_bot.SetLED(0, ledColor);
            brasarel_bot.SetSpeed(l_speed, r_speed, false);

            return 1;
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            return -1;
        }
    }

    public void SendPacket(byte[] packet, int CmdID, int len)
    {
        // The counter is incremented before use, so the first packet goes to slot 1 and the ninth
        // wraps to slot 1 again at offset 131072.
        curSendPack++;
        int wr_loc = curSendPack % TOTAL_PACK;
        _MMV_Wr.Seek(wr_loc * IMGPACK_SIZE, SeekOrigin.Begin);
        int readpoint = 0;
        // A 16-byte header of counter, entity ID, command ID and payload length precedes the
        // payload.
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readpoint, _SendBuffer, curSendPack);
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readpoint, _SendBuffer, MyEntityID);
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readpoint, _SendBuffer, CmdID);
        BRASAREL.MSG.MSG_Manager.AddToBuffer(ref readpoint, _SendBuffer, len);
        _MMV_Wr.Write(_SendBuffer, 0, readpoint);
        _MMV_Wr.Write(packet, 0, len);
        // Pushes the written bytes to the mapped view for the reading process.
        _MMV_Wr.Flush();
    }
}
