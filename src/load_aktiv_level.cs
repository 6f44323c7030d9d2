/*
 * Shows the saved active level title and returns from it to level selection. Start reads level.dat
 * with a BinaryFormatter whose binder accepts only level_klass. klik_button_back hands the shown
 * title to menu_chouser_level_scroll before loading the menu_level scene.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public class level_klass 
{
    public string level;
}

sealed class level_klass_binder : SerializationBinder
{
    /// <summary>
    /// Any other type name in the stream raises SerializationException, so deserialization stops
    /// before that type is built.
    /// </summary>
    public override Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(level_klass).FullName)
        {
            return typeof(level_klass);
        }
        throw new SerializationException("Nedozvoljen tip: " + typeName);
    }
}

public class load_aktiv_level : MonoBehaviour
{
    private Text Level;

    void Start()
    {
        Level = GameObject.Find("Naslov_Nivoa").GetComponent<Text>();

        // With no file, the label keeps whatever text the scene gave it.
        if (!File.Exists(Application.persistentDataPath+ "/level.dat"))//KONTROLA DA LI POSTOJI SAVE AKTIVNOG LEVELA
        { return; }
        
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new level_klass_binder();
            FileStream stream = File.Open(Application.persistentDataPath + "/level.dat", FileMode.Open); //LOAD AKTIVNOG LEVELA

            level_klass data  = (level_klass)formatter.Deserialize(stream);

            stream.Close();

            Level.text = data.level;


    }
    
    void Update()
    {
        
    }
    public void klik_button_back()
    {
        menu_chouser_level_scroll.aktivan_level = Level.text;
        
        SceneManager.LoadScene("menu_level");//LOAD SCENA CHOUSE LEVEL
    }
}
