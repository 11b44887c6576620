// The multiplayer level (build index 10) as the host would load it: the name labels, the two race cars (this
// player's and the copy of the other player's, which PUN would have instantiated with their views) and the box spawner.
using UnityEngine;

public static class MultiScene
{
    public static positionAndRotation Own, Rival;

    public static void Build()
    {
        var benim = Host.Txt("BenimAd"); benim.gameObject.tag = "benimAdim";
        var rakip = Host.Txt("RakipAd"); rakip.gameObject.tag = "RakipAd";
        int me = PhotonNetwork.player.ID;
        Rival = Car("amg(Clone)", me == 1 ? 2 : 1, new Vector3(3, 0, 0));
        Own = Car("Scirokko(Clone)", me, new Vector3(-3, 0, 0));
        Host.Obj("Demo2DJumpAndRun", null, typeof(Demo2DJumpAndRun));
        var il = Host.Obj("ItemLoader2", null, typeof(ItemLoader2)).GetComponent<ItemLoader2>();
        il.Txt = new[] { "English", "Turkish" };
        Host.Fill(il);
        Host.Texts["benimAdim"] = benim; Host.Texts["RakipAd"] = rakip;
    }

    static positionAndRotation Car(string name, int owner, Vector3 at)
    {
        var g = Host.Obj(name, null, typeof(Rigidbody), typeof(BoxCollider), typeof(PhotonView), typeof(positionAndRotation));
        g.transform.position = at;
        g.GetComponent<Rigidbody>().isKinematic = true;
        g.GetComponent<PhotonView>().ownerId = owner;
        return g.GetComponent<positionAndRotation>();
    }
}
