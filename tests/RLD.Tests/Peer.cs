using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using BRASAREL.MSG;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The control program's end of the shared map, as the tests play it: writes packets into
/// [0,512K) and reads the simulator's packets from [512K,1M), acking each.</summary>
class Peer
{
    const int Half = 512 * 1024;
    readonly MemoryMappedViewAccessor view;
    int myPkt = 1, seen;

    public Peer()
    {
        view = MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", Half * 2).CreateViewAccessor();
        view.Write(0, myPkt);
    }

    /// <summary>Sends one packet of frames (entity, command, payload) and runs frames so the
    /// simulator reads it.</summary>
    public void Send(int entity, int cmd, params object[] payload)
    {
        byte[] p = Payload(payload);
        byte[] f = new byte[p.Length + 20];
        int i = 0;
        MSG_Manager.AddToBuffer(ref i, f, 0xFFD8FFD8);
        MSG_Manager.AddToBuffer(ref i, f, entity);
        MSG_Manager.AddToBuffer(ref i, f, cmd);
        MSG_Manager.AddToBuffer(ref i, f, p.Length);
        MSG_Manager.AddToBuffer(ref i, f, p);
        MSG_Manager.AddToBuffer(ref i, f, 0xFFD9FFD9);
        view.WriteArray(12, f, 0, f.Length);
        view.Write(8, f.Length);
        view.Write(4, seen);
        view.Write(0, ++myPkt);
        Player.RunFor(0.1f);
    }

    public static byte[] Payload(params object[] items)
    {
        byte[] b = new byte[64 * 1024];
        int i = 0;
        foreach (object o in items)
        {
            if (o is bool) MSG_Manager.AddToBuffer(ref i, b, (bool)o);
            else if (o is short) MSG_Manager.AddToBuffer(ref i, b, (short)o);
            else if (o is int) MSG_Manager.AddToBuffer(ref i, b, (int)o);
            else if (o is float) MSG_Manager.AddToBuffer(ref i, b, (float)o);
            else if (o is string) MSG_Manager.AddToBuffer(ref i, b, (string)o);
            else if (o is Vector3) MSG_Manager.AddToBuffer(ref i, b, (Vector3)o);
            else if (o is Vector4) MSG_Manager.AddToBuffer(ref i, b, (Vector4)o);
            else throw new ArgumentException(o.GetType().Name);
        }
        Array.Resize(ref b, i);
        return b;
    }

    /// <summary>The frames for (entity, cmd) in the simulator's current packet, as it stands.</summary>
    public List<byte[]> Read(int entity, int cmd)
    {
        List<byte[]> found = new List<byte[]>();
        int len = view.ReadInt32(Half + 8);
        byte[] data = new byte[len];
        view.ReadArray(Half + 12, data, 0, len);
        for (int i = 0; i + 20 <= len;)
        {
            int e = BitConverter.ToInt32(data, i + 4), c = BitConverter.ToInt32(data, i + 8), n = BitConverter.ToInt32(data, i + 12);
            if (e == entity && c == cmd)
            {
                byte[] p = new byte[n];
                Array.Copy(data, i + 16, p, 0, n);
                found.Add(p);
            }
            i += n + 20;
        }
        return found;
    }

    /// <summary>Runs frames and acks the simulator's packets for a few rounds; returns the frames for
    /// (entity, cmd) of the newest packet that holds any, skipping the packet that stood at the call.</summary>
    public List<byte[]> Receive(int entity, int cmd)
    {
        List<byte[]> result = new List<byte[]>();
        for (int round = 0; round < 4; round++)
        {
            Player.RunFor(0.1f);
            int id = view.ReadInt32(Half);
            if (id == seen) continue;
            List<byte[]> found = Read(entity, cmd);
            if (round > 0 && found.Count > 0) result = found;
            seen = id;
            view.Write(4, seen);
        }
        return result;
    }

    public byte[] Last(int entity, int cmd)
    {
        List<byte[]> all = Receive(entity, cmd);
        Assert.NotEmpty(all);
        return all[all.Count - 1];
    }

    public static T Field<T>(object o, string name)
    {
        for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (f != null) return (T)f.GetValue(o is Type ? null : o);
        }
        throw new MissingFieldException(name);
    }
}

/// <summary>One world per test run (the scripts keep static state): the simulator scene with the
/// AI editor/game scene driving its blue robot, as the host example builds them, started once.</summary>
static class World
{
    public static BRASAREL_GOManager Manager;
    public static TeldenoPanel Game;
    public static Peer Peer;

    public static void Start()
    {
        if (Manager != null) return;
        PlayerPrefs.FilePath = System.IO.Path.GetTempFileName();
        Manager = SimHost.BuildSimulatorScene();
        Game = SimHost.BuildGameScene(GameObject.Find("BlueBot").GetComponent<BRASAREL_Bot>());
        Player.Begin();
        Peer = new Peer();
        Player.RunFor(0.2f);
    }

    public static GameObject Go(string name) { return GameObject.Find(name); }
}
