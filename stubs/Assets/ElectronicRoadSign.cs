// Stand-in for the ElectronicRoadSign asset's sign script (Asset Store script; the asset can't be had here).
namespace ElectronicRoadSign
{
    public class ElectronicRoadSignScript : UnityEngine.MonoBehaviour
    {
        public string MessageText = "";
    }
}
