/*
 * Runs matchmaking from the menu's multiplayer panel against rooms listed on PhotonNetwork. It
 * checks which room is joined or created, whether this client is master, and that race scene 10
 * loads. Menu lists the rooms before opening the panel, Press gives each button half a second for
 * the server's answer, and InRace checks the result. The last tests play both sides of one race in
 * turn: the non-master's car is written through its view serializer, then the master's Rival copy
 * reads those values.
 */
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MultiplayerTests
{
    // Opens the menu's multiplayer panel with the rooms other players have listed, then presses the buttons,
    // giving the server time to answer after each.
    static networkManager Menu(params (string name, Hashtable props)[] rooms)
    {
        MenuTests.OpenMenu();
        foreach (var r in rooms) PhotonNetwork.AddRoomForStandIn(r.name, r.props, 2, 1);
        Press("Multiplayer", "DevamEtt");
        return MenuMulti.Net;
    }
    static void Press(params string[] buttons)
    {
        foreach (var b in buttons) { Assert.True(Host.Send(b)); Engine.RunSeconds(0.5f); }
    }
    static Hashtable Props(params object[] kv)
    {
        var h = new Hashtable();
        // kv alternates key and value, so it needs an even length.
        for (int i = 0; i < kv.Length; i += 2) h[kv[i]] = kv[i + 1];
        return h;
    }
    static void InRace(bool master)
    {
        Assert.Equal(10, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(10, PlayerPrefs.GetInt("Sahne"));
        // master is compared rather than assumed, so the same check serves both sides.
        Assert.Equal(master, PhotonNetwork.isMasterClient);
    }

    [Fact]
    public void QuickRaceWithNoOpenRoomShowsTheStateThenCreatesARoomAsMasterAndLoadsTheRace()
    {
        var net = Menu();
        Assert.True(Host.Send("quickRace"));
        // A frame after quickRace, the label and the GUI both show ConnectingToMasterserver.
        Engine.RunFrames(1);
        Assert.Equal("ConnectingToMasterserver", net.connectionText.text);
        Assert.Contains("Status: ConnectingToMasterserver", Engine.GuiDrawn);
        Assert.Contains(Engine.GuiDrawn, s => s.StartsWith("Connecting"));
        Engine.RunSeconds(1);
        InRace(true);
        // With nothing listed, quickRace creates a 2-player room whose MO is quickRace, with this
        // client as master.
        Assert.Equal(2, PhotonNetwork.room.maxPlayers);
        Assert.Equal("quickRace", PhotonNetwork.room.customProperties["MO"]);
        SceneManager.LoadScene(0);
        Engine.RunFrames(3);
        // Back at the menu exactly one PunSupportLogger exists, so reloading scene 0 adds none.
        Assert.Single(Engine.AllObjects, g => g.name == "PunSupportLogger");
    }

    [Theory]
    [InlineData("HizliOyunFonk", "quickRace", "q")]
    [InlineData("TurnuvaOyunFonk", "tournementlevel2", "t2")]
    public void AListedRoomWithTheSamePropertiesIsJoinedAsNonMaster(string tab, string button, string room)
    {
        // t1 and t2 differ only in LV, so joining t2 shows that the level is matched as well as
        // the mode.
        Menu(("t1", Props("MO", "tournement", "LV", 1)), ("t2", Props("MO", "tournement", "LV", 2)), ("q", Props("MO", "quickRace", "LV", 0)));
        Press(tab, button);
        InRace(false);
        Assert.Equal(room, PhotonNetwork.room.name);
    }

    static RoomInfo Friend(string password)
    {
        var net = Menu(("r1", Props("MO", "vs", "PA", "1111", "VS", "oda")));
        Press("ArkadasinlaOyunFonk", "vs");
        // The texts are set before odaadi and sifre are pressed.
        net.roomName.text = "oda"; net.password.text = password;
        Press("odaadi", "sifre", "vsJoinOrCreate");
        return PhotonNetwork.room;
    }

    [Fact]
    public void FriendsModeJoinsOnlyTheRoomWithTheSamePassword()
    {
        // 2222 matches no listed password, so this client creates oda as master with PA 2222; with
        // 1111 it joins r1, whose VS is oda.
        var own = Friend("2222");
        Assert.Equal("oda", own.name);
        Assert.True(PhotonNetwork.isMasterClient);
        Assert.Equal("2222", own.customProperties["PA"]);
        Assert.Equal("r1", Friend("1111").name);
        InRace(false);
    }

    // A wrong password: no room matches and the create fails, the friend's room having that name. The next search
    // (while still connected) joins.
    [Theory]
    [InlineData("ArkadasinlaOyunFonk", "vsJoinOrCreate", "oda")]
    [InlineData("HizliOyunFonk", "quickRace", "q")]
    public void AfterACreateFailsTheNextSearchJoinsTheMatchingRoom(string tab, string button, string room)
    {
        var net = Menu(("oda", Props("MO", "vs", "PA", "1111", "VS", "oda")), ("q", Props("MO", "quickRace", "LV", 0)));
        Press("ArkadasinlaOyunFonk", "vs");
        net.roomName.text = "oda"; net.password.text = "2222";
        Press("odaadi", "sifre", "vsJoinOrCreate");
        Assert.False(PhotonNetwork.inRoom);
        // Only the password changes; the extra second gives the join time to finish.
        net.password.text = "1111";
        Press("sifre", tab, button);
        Engine.RunSeconds(1);
        InRace(false);
        Assert.Equal(room, PhotonNetwork.room.name);
    }

    // One client in the race: as master when no room is listed, else joining the listed one.
    static void Race(bool master)
    {
        Menu(master ? new (string, Hashtable)[0] : new[] { ("q", Props("MO", "quickRace", "LV", 0)) });
        Press("quickRace");
        Engine.RunSeconds(0.5f);
        InRace(master);
    }
    static object[] Write(positionAndRotation car)
    {
        // The writing stream collects what SerializeView writes, which the checks below read as
        // position, rotation, name, then a flag.
        var s = new PhotonStream(true, null);
        car.photonView.SerializeView(s, new PhotonMessageInfo());
        return s.ToArray();
    }
    // The non-master's own car streams; then, on the master's client, its copy of that car reads the stream.
    static object[] MasterReadsNonMastersCar()
    {
        Race(false);
        MultiScene.Own.transform.position = new Vector3(2, 0, 30);
        Engine.RunFrames(3);
        Assert.Equal("Oyuncu1", MultiScene.Own.name);
        object[] data = Write(MultiScene.Own);
        // The master's race starts, and its Rival copy reads the written data.
        Race(true);
        MultiScene.Rival.photonView.DeserializeView(new PhotonStream(false, data), new PhotonMessageInfo());
        return data;
    }

    [Fact]
    public void TheRemoteCopyReceivesPoseNameAndFlagsAndMovesTowardThePose()
    {
        MasterReadsNonMastersCar();
        var copy = MultiScene.Rival;
        Assert.Equal("Oyuncu1", copy.gameObject.name);
        Assert.True(copy.basla);
        Assert.False(copy.kazandim);
        object[] master = Write(MultiScene.Own);
        Assert.Equal(new Vector3(-3, 0, 0), (Vector3)master[0]);
        Assert.Equal(Quaternion.identity, (Quaternion)master[1]);
        Assert.Equal("Oyuncu", master[2]);
        Assert.False((bool)master[3]);
        // After 2 s the copy is within 3 units of the received pose and nearer than it was before.
        float before = Vector3.Distance(copy.transform.position, new Vector3(2, 0, 30));
        Engine.RunSeconds(2);
        Assert.True(Vector3.Distance(copy.transform.position, new Vector3(2, 0, 30)) < Mathf.Min(3f, before));
        Assert.Equal("Oyuncu1", Host.Texts["benimAdim"].text);
        Assert.Equal("Oyuncu", Host.Texts["RakipAd"].text);
    }

    [Fact]
    public void TheStartFlagReachesTheMastersCarAndReleasesItsPhysicsAfterTenSeconds()
    {
        MasterReadsNonMastersCar();
        var body = MultiScene.Own.GetComponent<Rigidbody>();
        float t0 = Time.time;
        Engine.RunSeconds(1);
        Assert.True(MultiScene.Own.basla);
        while (Time.time < t0 + 9.8f) Engine.Frame();
        Assert.Equal(1, MultiScene.Own.say);
        Assert.True(body.isKinematic);
        while (Time.time < t0 + 10.2f) Engine.Frame();
        Assert.False(body.isKinematic);
        Assert.Equal(2, MultiScene.Own.say);
    }
}
