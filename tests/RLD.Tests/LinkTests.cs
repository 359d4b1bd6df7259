/*
 * Drives the shared simulator scene through the memory map as the control program would: each test
 * sends frames with Peer, runs frames, then checks scene objects or the frames sent back.
 * World.Start builds the scene once, so objects can outlive a test.
 */
using System;
using BRASAREL.MSG;
using UnityEngine;
using Xunit;

public class LinkTests
{
    public LinkTests() { World.Start(); }

    [Fact]
    public void CreatedEntityMovesShowsLedAndEchoesPoseUntilUnloaded()
    {
        Peer peer = World.Peer;
        peer.Send(7001, 1, false, new Vector3(10f, 2f, 30f), new Vector4(0f, 0f, 0f, 1f), "Models/Box.fbx", "exp");
        GameObject box = World.Go("Box-7001");
        Assert.NotNull(box);
        Assert.Equal(new Vector3(10f, 2f, 30f), box.transform.position);
        Assert.Equal(new Vector3(10f, 10f, 10f), box.transform.localScale);

        byte[] pose = peer.Last(7001, 62);
        int i = 0;
        Assert.True(MSG_Manager.ReadBool(pose, ref i));
        // The echoed position is the sent one scaled by a tenth with x negated: (10, 2, 30) comes
        // back as (-1, 0.2, 3), and (-5, 0, 5) later as (0.5, 0, 0.5).
        Assert.Equal(new Vector3(-1f, 0.2f, 3f), MSG_Manager.ReadVector3D(pose, ref i));

        peer.Send(7001, 61, true, new Vector3(-5f, 0f, 5f), new Vector4(0f, 1f, 0f, 0f));
        Assert.Equal(new Vector3(-5f, 0f, 5f), box.transform.position);
        i = 0;
        // i stops just past the bool of one packet, then reads the vector from the next packet
        // Last fetches, which works because both frames share one layout.
        MSG_Manager.ReadBool(peer.Last(7001, 62), ref i);
        Assert.Equal(new Vector3(0.5f, 0f, 0.5f), MSG_Manager.ReadVector3D(peer.Last(7001, 62), ref i));

        peer.Send(7001, 140, 1, true, new Vector3(0f, 0f, 1f), new Vector3(1f, 1f, 0f));
        Assert.Equal(new Color(0f, 0f, 1f), box.GetComponent<Renderer>().sharedMaterial.color);
        // The colour falls back to the second vector sent earlier, (1, 1, 0), although this frame
        // carries none.
        peer.Send(7001, 140, 0, false);
        Assert.Equal(new Color(1f, 1f, 0f), box.GetComponent<Renderer>().sharedMaterial.color);

        peer.Send(7001, 61, false, new Vector3(-5f, 0f, 5f), new Vector4(0f, 1f, 0f, 0f));
        Assert.Null(World.Go("Box-7001"));
        i = 0;
        Assert.False(MSG_Manager.ReadBool(peer.Last(7001, 62), ref i));

        peer.Send(168, 3);
        // Unity's overloaded == reports a destroyed object as null, so this shows the (168, 3)
        // frame destroyed the box; GameObject.Find above only shows it is no longer found.
        Assert.True(box == null);
    }

    [Fact]
    public void MessagesMarkedNotDiscardableAreAllSent()
    {
        World.Peer.Receive(9999, 77);
        MSG_Manager.AddMSG(9999, 77, new byte[] { 1 }, 1, false);
        MSG_Manager.AddMSG(9999, 77, new byte[] { 2 }, 1, false);
        MSG_Manager.AddMSG(9999, 78, new byte[] { 1 }, 1);
        MSG_Manager.AddMSG(9999, 78, new byte[] { 2 }, 1);
        Player.RunFor(0.1f);
        Assert.Equal(2, World.Peer.Read(9999, 77).Count);
        // With the default last argument, the second frame for the same entity and command
        // replaced the first, so only { 2 } arrives for 78.
        Assert.Equal(new[] { new byte[] { 2 } }, World.Peer.Read(9999, 78));
    }

    [Fact]
    public void PeerPacketsAreAckedWhileNothingIsQueued()
    {
        const int Half = 512 * 1024;
        using (var view = System.IO.MemoryMappedFiles.MemoryMappedFile.CreateOrOpen("BRASAREL_DRANEBEX_MSF", Half * 2).CreateViewAccessor())
        {
            // The simulator's packets are acked until its queue is empty (no frames run meanwhile).
            for (int i = 0; i < 5; i++)
            {
                view.Write(4, view.ReadInt32(Half));
                MSG_Manager.MSG_Thread();
            }
            // Adding 1000 gives an id unlike the peer's current one, so the simulator sees a new,
            // empty packet.
            int id = view.ReadInt32(0) + 1000;
            view.Write(8, 0);
            view.Write(0, id);
            MSG_Manager.MSG_Thread();
            Assert.Equal(id, view.ReadInt32(Half + 4));
        }
    }

    [Fact]
    public void SecondBundleServesSabObjectsWhenItsFileExists()
    {
        World.Peer.Send(168, 3);
        System.IO.Directory.CreateDirectory("SAB_CSRS_Map");
        System.IO.File.WriteAllText("SAB_CSRS_Map/exp", "");
        try
        {
            World.Peer.Send(7201, 1, false, Vector3.zero, new Vector4(0f, 0f, 0f, 1f), "SAB_Tree", "exp");
            Assert.NotNull(World.Go("SAB_Tree-7201"));
        }
        finally
        {
            World.Peer.Send(168, 3);
            System.IO.Directory.Delete("SAB_CSRS_Map", true);
        }
    }
}
