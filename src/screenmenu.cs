/*
 * Draws an immediate-mode GUI panel for tuning the rigidbody and ConfigurableJoint settings of the
 * objects in _joints. Each OnGUI pass reads current values from the first joint into ten text
 * fields and two sliders, lets the user edit them, then writes the parsed values to all joints.
 * The save button writes the strings and slider floats to data.dat under the persistent data path,
 * and load reads them back and applies them to every joint the same way.
 */
using UnityEngine;
using System.IO;

public class screenmenu : MonoBehaviour {
	public GameObject[] _joints;
	private SoftJointLimit _limit;
	private SoftJointLimitSpring _slimit;
	private JointDrive _ydriv;
	/// <summary>
	/// Ten text fields in this order: mass, angular drag, drag, y-drive spring, damper and max
	/// force, limit-spring spring and damper, limit bounciness and contact distance; save and load
	/// keep this order.
	/// </summary>
	private string[] _textValue = {string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};
	/// <summary>
	/// Slider values: [0] is the linear limit distance, [1] the y target position.
	/// </summary>
	private float[] _values = new float[2];
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI () {
		// Refilled from the first joint on every pass, so the fields show that joint's values to
		// eight decimal places and text that does not parse is replaced on the next pass.
		if(_joints[0] != null) {
			_textValue[0] = _joints[0].GetComponent<Rigidbody>().mass.ToString("0.00000000");
			_textValue[1] = _joints[0].GetComponent<Rigidbody>().angularDrag.ToString("0.00000000");
			_textValue[2] = _joints[0].GetComponent<Rigidbody>().drag.ToString("0.00000000");

			_values[0] = _joints[0].GetComponent<ConfigurableJoint>().linearLimit.limit;
			_values[1] = _joints[0].GetComponent<ConfigurableJoint>().targetPosition.y;

			_textValue[3] = _joints[0].GetComponent<ConfigurableJoint>().yDrive.positionSpring.ToString("0.00000000");
			_textValue[4] = _joints[0].GetComponent<ConfigurableJoint>().yDrive.positionDamper.ToString("0.00000000");
			_textValue[5] = _joints[0].GetComponent<ConfigurableJoint>().yDrive.maximumForce.ToString("0.00000000");

			_textValue[6] = _joints[0].GetComponent<ConfigurableJoint>().linearLimitSpring.spring.ToString("0.00000000");
			_textValue[7] = _joints[0].GetComponent<ConfigurableJoint>().linearLimitSpring.damper.ToString("0.00000000");
			_textValue[8] = _joints[0].GetComponent<ConfigurableJoint>().linearLimit.bounciness.ToString("0.00000000");
			_textValue[9] = _joints[0].GetComponent<ConfigurableJoint>().linearLimit.contactDistance.ToString("0.00000000");
		}
		GUI.Box(new Rect(10,10,300,350), "joint controler");

		GUI.Label(new Rect(15,28,80,20), "Weight:");
		GUI.Label(new Rect(115,28,80,20), "Angular Drag:");
		GUI.Label(new Rect(215,28,80,20), "Linear Drag:");

		_textValue[0] = GUI.TextField(new Rect(15,50,80,20),_textValue[0]);
		_textValue[1] = GUI.TextField(new Rect(115,50,80,20),_textValue[1]);
		_textValue[2] = GUI.TextField(new Rect(215,50,80,20),_textValue[2]);

		GUI.Label(new Rect(15,72,200,20), "Travel Limit/HardPointOffset:");
		_values[0] = GUI.HorizontalSlider(new Rect(15,94,290,20), _values[0], -10, 10);
		GUI.Label(new Rect(205,72,95,20), _values[0].ToString());

		GUI.Label(new Rect(15,116,200,20), "Suspension Target Position:");
		_values[1] = GUI.HorizontalSlider(new Rect(15,138,290,20), _values[1], -10, 10);
		GUI.Label(new Rect(205,116,95,20), _values[1].ToString());
		GUI.Label(new Rect(15,160,80,20), "Spring:");
		GUI.Label(new Rect(115,160,80,20), "Damper:");
		GUI.Label(new Rect(215,160,80,20), "Max Force:");
		_textValue[3] = GUI.TextField(new Rect(15,182,80,20),_textValue[3]);
		_textValue[4] = GUI.TextField(new Rect(115,182,80,20),_textValue[4]);
		_textValue[5] = GUI.TextField(new Rect(215,182,80,20),_textValue[5]);
		GUI.Label(new Rect(35,204,200,20), "Suspension Hard Point Settings:");

		GUI.Label(new Rect(15,226,120,20), "HardPointSpring:");
		GUI.Label(new Rect(150,226,120,20), "HardPointDamper:");

		_textValue[6] = GUI.TextField(new Rect(15,248,100,20),_textValue[6]);
		_textValue[7] = GUI.TextField(new Rect(150,248,100,20),_textValue[7]);
		GUI.Label(new Rect(15,270,130,20), "HardPointBounciness:");
		GUI.Label(new Rect(150,270,160,20), "HardPointContactDistance:");
		_textValue[8] = GUI.TextField(new Rect(15,292,100,20),_textValue[8]);
		_textValue[9] = GUI.TextField(new Rect(150,292,100,20),_textValue[9]);

		// Edits go to every joint in _joints, so all of them end up with the same settings.
		if(_joints[0] != null) {
			for(int i = 0; i < _joints.Length; i++) {
				// Text that is not a number, such as an empty or half-typed field, leaves that value
				// as the joint has it.
				_joints[i].GetComponent<Rigidbody>().mass = sayi(_textValue[0], _joints[i].GetComponent<Rigidbody>().mass);
				_joints[i].GetComponent<Rigidbody>().angularDrag = sayi(_textValue[1], _joints[i].GetComponent<Rigidbody>().angularDrag);
				_joints[i].GetComponent<Rigidbody>().drag = sayi(_textValue[2], _joints[i].GetComponent<Rigidbody>().drag);

				// linearLimit, linearLimitSpring and yDrive are structs returned by value, so they
				// are copied here, edited and assigned back below; editing the copy alone changes
				// nothing.
				_limit = _joints[i].GetComponent<ConfigurableJoint>().linearLimit;
				_slimit = _joints[i].GetComponent<ConfigurableJoint>().linearLimitSpring;
				_ydriv = _joints[i].GetComponent<ConfigurableJoint>().yDrive;

				_limit.limit = _values[0];
				_joints[i].GetComponent<ConfigurableJoint>().targetPosition = new Vector3(0, _values[1], 0);
				
				_ydriv.positionSpring = sayi(_textValue[3], _ydriv.positionSpring);
				_ydriv.positionDamper = sayi(_textValue[4], _ydriv.positionDamper);
				_ydriv.maximumForce = sayi(_textValue[5], _ydriv.maximumForce);

				_slimit.spring = sayi(_textValue[6], _slimit.spring);
				_slimit.damper = sayi(_textValue[7], _slimit.damper);
				_limit.bounciness = sayi(_textValue[8], _limit.bounciness);
				_limit.contactDistance = sayi(_textValue[9], _limit.contactDistance);

				// Assigning the structs back is what applies the edits to the joint.
				_joints[i].GetComponent<ConfigurableJoint>().linearLimit = _limit;
				_joints[i].GetComponent<ConfigurableJoint>().linearLimitSpring = _slimit;
				_joints[i].GetComponent<ConfigurableJoint>().yDrive = _ydriv;
			}
		}

		// File layout: an Int32 count, each string length-prefixed by BinaryWriter, another Int32
		// count, then each float as four bytes; File.Create overwrites any existing file.
		if(GUI.Button(new Rect(15,325,100,20), "save")) {
			FileStream file = File.Create(Application.persistentDataPath + "/data.dat");
			BinaryWriter writer = new BinaryWriter(file);

			Data data = new Data();
			data._vls = _textValue;
			data._flt = _values;

			writer.Write(data._vls.Length);
			for(int j = 0; j < data._vls.Length; j++) {
				// Null entries are written as empty strings so every counted entry has a string to
				// read back.
				writer.Write(data._vls[j] ?? string.Empty);
			}
			writer.Write(data._flt.Length);
			for(int j = 0; j < data._flt.Length; j++) {
				writer.Write(data._flt[j]);
			}
			writer.Close();
		}
		// Reads the same layout back; File.Open throws if data.dat does not exist yet.
		if(GUI.Button(new Rect(130,325,100,20), "load")) {
			FileStream file = File.Open(Application.persistentDataPath + "/data.dat", FileMode.Open);
			BinaryReader reader = new BinaryReader(file);
			Data data = new Data();
			// Array sizes come from the file, and the code below reads indices 0 to 9 and 0 to 1,
			// so the file must hold at least ten strings and two floats.
			data._vls = new string[reader.ReadInt32()];
			for(int j = 0; j < data._vls.Length; j++) {
				data._vls[j] = reader.ReadString();
			}
			data._flt = new float[reader.ReadInt32()];
			for(int j = 0; j < data._flt.Length; j++) {
				data._flt[j] = reader.ReadSingle();
			}
			reader.Close();

			// The loaded arrays replace the fields; the next pass refills the text from the first
			// joint, which by then holds the loaded values.
			_textValue = data._vls;
			_values = data._flt;

			for(int i = 0; i < _joints.Length; i++) {
				// Unlike sayi, float.Parse throws on text that is not a number, and the remaining
				// settings are then not applied.
				_joints[i].GetComponent<Rigidbody>().mass = float.Parse(_textValue[0]);
				_joints[i].GetComponent<Rigidbody>().angularDrag = float.Parse(_textValue[1]);
				_joints[i].GetComponent<Rigidbody>().drag = float.Parse(_textValue[2]);

				_limit = _joints[i].GetComponent<ConfigurableJoint>().linearLimit;
				_slimit = _joints[i].GetComponent<ConfigurableJoint>().linearLimitSpring;
				_ydriv = _joints[i].GetComponent<ConfigurableJoint>().yDrive;

				_limit.limit = _values[0];
				_joints[i].GetComponent<ConfigurableJoint>().targetPosition = new Vector3(0, _values[1], 0);
				
				_ydriv.positionSpring = float.Parse(_textValue[3]);
				_ydriv.positionDamper = float.Parse(_textValue[4]);
				_ydriv.maximumForce = float.Parse(_textValue[5]);

				_slimit.spring = float.Parse(_textValue[6]);
				_slimit.damper = float.Parse(_textValue[7]);
				_limit.bounciness = float.Parse(_textValue[8]);
				_limit.contactDistance = float.Parse(_textValue[9]);

				_joints[i].GetComponent<ConfigurableJoint>().linearLimit = _limit;
				_joints[i].GetComponent<ConfigurableJoint>().linearLimitSpring = _slimit;
				_joints[i].GetComponent<ConfigurableJoint>().yDrive = _ydriv;
			}
		}
	}

	/// <summary>
	/// Parses metin with the current culture and returns eski when it is not a number; "2.5" gives
	/// 2.5, "abc" gives eski.
	/// </summary>
	float sayi(string metin, float eski) {
		float deger;
		return float.TryParse(metin, out deger) ? deger : eski;
	}
}

/// <summary>
/// Groups the two arrays for save and load; when saving it refers to the component's own arrays.
/// </summary>
[System.Serializable]
class Data {
	public string[] _vls;
	public float[] _flt;
}
