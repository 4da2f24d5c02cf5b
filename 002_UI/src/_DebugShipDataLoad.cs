/*
 * Inspector trigger: loads Data/Map/<ShipFileName> as SerialData.Ship through Util.BinaryFile and
 * shows it in Schema.
 */
using UnityEngine;

public class _DebugShipDataLoad : MonoBehaviour {

    public bool active;
    public string ShipFileName;

    public SerialData.Ship Schema;

    // Update is called once per frame
    void Update() {

        if (active)
        {
            this.Schema = Util.BinaryFile.TempRsourceLoad<SerialData.Ship>("Data/Map/" + ShipFileName, true);
        }

        active = false;
    }
}
