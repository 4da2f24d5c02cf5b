/*
 * Inspector trigger: setting active sends one CreateCharacter message with the ID, weapon and
 * experience fields, then clears the flag.
 */
using UnityEngine;
using Message.Module.Tool;

public class _DebugAddCardForServer : MonoBehaviour {
    public bool active;
    public int ID;
    public int WeaponID;
    public int Exp;

	void Update () {
        if (active)
        {
           Galrolio.Network.Write(new CreateCharacter() { Id = ID, Weapon = WeaponID, Exp = Exp }, true);
        }
        active = false;
	}
}
