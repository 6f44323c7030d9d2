/*
 * Saves the level shown on this button. Start takes the text of the first Text found on the object
 * or its children. Save_Aktiv_LEvel writes that text into a level_klass stored in level.dat in the
 * persistent data folder using BinaryFormatter, replacing any earlier file.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;

public class button_level : MonoBehaviour {

	Text[] _aktiv_level;
	string this_level;

	void Start () {
		
		_aktiv_level = this.GetComponentsInChildren<Text>();
		this_level = _aktiv_level[0].text;
	
	}
	
		
	void Update () {
	
	}

	public void Save_Aktiv_LEvel()
	{
		
		BinaryFormatter bf = new BinaryFormatter ();	
		FileStream stream = File.Create (Application.persistentDataPath + "/level.dat");
		level_klass level_podaci = new level_klass ();
		level_podaci.level = this_level;
		bf.Serialize (stream, level_podaci);
		stream.Close ();

	}
}
