/*
 * Checks the answer typed into an input field against the text of the answer label, then awards
 * score and coins, records the solved answer and any wrong tries, and shows feedback. Start first
 * loads the solved answers, the saved totals and the wrong-answer list from XML files under
 * Application.persistentDataPath, and only then finds its UI objects by name. Update redraws the
 * totals each frame, runs two shrinking bonus labels and sizes a progress bar toward the active
 * level's unlock threshold. Totals, per-level counts, help flags and most lists are static, so
 * they are shared across instances and the static save and load methods work without one. The
 * active level is known only from the title text, such as "LEVEL 3".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using System.Xml.Serialization; 
using System.IO;
using System;


public class potvrdi_odgovor : MonoBehaviour {

	private Image maska_promenjiva_slika;						
	/// <summary>
	/// Static so the static save methods can key their records by the current answer text; it stays
	/// null until an instance's Start assigns it.
	/// </summary>
	public static Text tacan_odgovor;							
	private InputField unesen_odgovor;
	public GameObject corect_obj;
	public GameObject incorect_obj;
	public GameObject Panel_Congratulation;						


	/// <summary>
	/// errors counts every wrong submission and zaradjeni_novcici grows with coins on each solve;
	/// both, with potroseni_novcici, are written to and read from score.dat along with the totals
	/// below.
	/// </summary>
	public static int perfect, errors, zaradjeni_novcici, potroseni_novcici;
	public static int coins,score;	
	public static DateTime _vreme_snimanja;

	private Text rezultat_labela_coins;
	private Text rezultat_level1_labela_score;
	private Button Potvrdi;
	//stavio da su promenljive static KAKO BI U Pause_panel.cs SKRIPTI mogao da ucitam lv0_score za svaku igru toj nivo 0
	public static int lv1_score,lv2_score,lv3_score,lv4_score,lv5_score,lv6_score,lv7_score,lv8_score,lv9_score,lv10_score;
	/// <summary>
	/// Counts solves with no wrong tries and no help of any kind; saved in score.dat.
	/// </summary>
	public static int perfektni;
	public static string ime_igraca;
	public static float preostalo_vreme;

	private Text curent_Level_score_int;
	private Text preostalo_do_otkljucavanja_int;

	private Text Activ_level;  // PROVERAVA NA KOJEM NIVOU SE NALAZIMO      

	private Text Bonus_Coin_animation;
	private Text Bonus_Score_Animation;

	/// <summary>
	/// Each animation runs while its start flag is set and its end flag is clear; finishing clears
	/// start and sets end, and a correct answer sets both back so it runs again.
	/// </summary>
	private bool start_animation_coin = false;
	private bool end_animation_coin = false;
	private bool start_animation_score = false;
	private bool end_animation_score = false;
	private RectTransform _coinAnimation;
	private RectTransform _scoreAnimation;
	private Vector3 _speed_of_scaleDown = new Vector3 (1.1f, 1.1f, 1.1f);		//BRZINA DO KOJE SE NJEGOVA SKALA UMANJUJE !!! SAMO SVAKI INDEKS

	public int brojac_netacnih_odgovora_za_svaki_klub = 0;
	public static List<Data_Save_Netacni> niz_snimanje_netacni = new List<Data_Save_Netacni>();
	private Text brojac_netacnih_odgovora_text;

	private Animator animacija;


	public static List<Data_Save_KoriscenPanel> niz_snimanje_koriscenpanel = new List<Data_Save_KoriscenPanel>();

	public static List<Class_Of_perfect> niz_snimanje_perfektnih = new List<Class_Of_perfect> ();


	/// <summary>
	/// Its iskoriscena_lista flag counts as help used in the award rules.
	/// </summary>
	private Scroll_Panel_Button lista_aktivna;

	public static List<Data_Save_korisceniTips> niz_snimanje_koriscen_tips = new List<Data_Save_korisceniTips> ();
	/// <summary>
	/// Any text at all in this label counts as help used, both for the score added and for the
	/// bonus text shown.
	/// </summary>
	private Text pomoc_aktivna;

	/// <summary>
	/// Wrong tries recorded for the current answer. netacni_odgovori adds to it instead of starting
	/// from zero, so callers reset it first; each try lowers the award by 2 points.
	/// </summary>
	public static int brojac_netacnih = 0;






	/// <summary>
	/// Help flags read by the award rules; any one set means the solve is not perfect.
	/// ZadtvoriAutomatski clears _koriscen_panel after a solve.
	/// </summary>
	public static bool _koriscen_panel = false;
	public static bool _koriscen_tips = false;


	private Button dugme_back;

	private audioSFX audio_kontroler;



	/// <summary>
	/// Replaced wholesale by LOAD_DATA and appended to on each correct answer; the odgovor texts
	/// double as the names of answer buttons in disableButtons.
	/// </summary>
	public List<Data_Save> niz_snimanje = new List<Data_Save> (); //List klase data_save (preko nje mogu njene elemente da snimam u xml format)


	private RectTransform _progres_bar;

	/// <summary>
	/// Width the bar takes at or past the threshold; every width set in this class uses a height of
	/// 30.
	/// </summary>
	private float _puna_velicina_progres_bara = 800f;

	// Use this for initialization

	void Start () {

		LOAD_DATA ();                 //UCITAVANJE   DA BI MI UCITAO POLJA U KOJIMA SAM OTKUCAO SREDISTE         OVU FUNKCIJU UVEK PRE UCITAVANJA LV_SCORE
		LOAD_DATA_Score ();				// UCITAVANJE   DA BI NAM UCITAO SCORE DOK JE GIVER ACTIV.  NARAVNO SAMO NAKON KOJE PUTA PROMENE SE CUVA
		LOAD_DATA_NETACNIH ();
	


	

	
		// GameObject.Find only returns active objects, so each named object must be active in the
		// scene when Start runs.
		audio_kontroler = GameObject.Find ("Audio_SFX_CONTROLL").GetComponent<audioSFX> ();
	

		lista_aktivna = GameObject.Find ("Button_PonudjeniOdgovori").GetComponent<Scroll_Panel_Button> ();
		brojac_netacnih_odgovora_text = GameObject.Find ("brojac_netacnih_label").GetComponent<Text> ();
		tacan_odgovor= GameObject.Find("Answer").GetComponent<Text>();
		unesen_odgovor = GameObject.Find ("Polje_za_unos_odgovora").GetComponent<InputField> (); 
		rezultat_labela_coins = GameObject.Find ("Score_INT_label").GetComponent<Text> ();
		rezultat_level1_labela_score = GameObject.Find ("Score_INT_LEVEL_label").GetComponent<Text> ();
		maska_promenjiva_slika = GameObject.Find ("Maska_Promenjiva_Slika").GetComponent<Image> ();
		rezultat_labela_coins.text = coins.ToString();              //COINS U RANDOM IGRI
		rezultat_level1_labela_score.text = score.ToString();		//SCORE NA LEVEL1 IGRI

		Potvrdi = GameObject.Find("Button_Potvrdi" ).GetComponent<Button> ();
		Activ_level= GameObject.Find ("Naslov_Nivoa").GetComponent<Text> ();


		curent_Level_score_int = GameObject.Find ("Level0Score_int").GetComponent<Text> ();    //PRIKAZUJE TRENUTNI REZULTAT U KOJEM SE NALAZIMO
		preostalo_do_otkljucavanja_int = GameObject.Find ("Label_preostalo").GetComponent<Text> ();

		Bonus_Coin_animation= GameObject.Find ("Bonus_Coin").GetComponent<Text> ();
		Bonus_Score_Animation= GameObject.Find ("Bonus_Score").GetComponent<Text> ();
		// The bonus labels start hidden; the animation methods show them only while they shrink.
		Bonus_Coin_animation.enabled = false;
		Bonus_Score_Animation.enabled = false;
		_coinAnimation = GameObject.Find ("Bonus_Coin").GetComponent<RectTransform>();
		_scoreAnimation = GameObject.Find ("Bonus_Score").GetComponent<RectTransform>();

		pomoc_aktivna = GameObject.Find ("Pomoc_labela").GetComponent<Text> ();


		_progres_bar = GameObject.Find ("Maska_progresBar").GetComponent<RectTransform> ();




	}
	
	// Update is called once per frame
	void Update () {

		// Redrawn every frame so any change to the static totals shows up without a separate call.
		rezultat_labela_coins.text = coins.ToString();
		rezultat_level1_labela_score.text = score.ToString();

		if (start_animation_coin && !end_animation_coin) {
			ANIMATION_COINS ();
		}

		if (start_animation_score && !end_animation_score) {
			ANIMATION_SCORE ();
		}




		// The title text selects the branch, and the threshold here matches the count at which
		// PROVERI_ODGOVOR_KLIK opens the congratulation panel. Example: LEVEL 3 with 9 solved
		// shows YOU NEED ONLY 9 and a width of 800 / 18 * 9 = 400. A title matching no branch
		// leaves the labels and bar unchanged.
		if (Activ_level.text == "LEVEL 1") {
			curent_Level_score_int.text = lv1_score.ToString ();
			if (lv1_score < 22) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (22 - lv1_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 2";
				// The bar width is 800 / threshold * solved, using float division because the full width
				// is a float. For example, 11 of 22 on level 1 gives a width of 400. At or above the
				// threshold it is fixed at 800.
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 22 * (lv1_score), 30);
				} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 2";
			}


		} else if (Activ_level.text == "LEVEL 2") {

			curent_Level_score_int.text = lv2_score.ToString ();
			if (lv2_score < 20) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (20 - lv2_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 3";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 20 * (lv2_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 3";
			}


		} else if (Activ_level.text == "LEVEL 3") {

			curent_Level_score_int.text = lv3_score.ToString ();
			if (lv3_score < 18) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (18 - lv3_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 4";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 18 * (lv3_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 4";
			}


		} else if (Activ_level.text == "LEVEL 4") {

			curent_Level_score_int.text = lv4_score.ToString ();
			if (lv4_score < 16) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (16 - lv4_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 5";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 16 * (lv4_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 5";
			}


		} else if (Activ_level.text == "LEVEL 5") {

			curent_Level_score_int.text = lv5_score.ToString ();
			if (lv5_score < 15) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (15 - lv5_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 6";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 15 * (lv5_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 6";
			}


		} else if (Activ_level.text == "LEVEL 6") {

			curent_Level_score_int.text = lv6_score.ToString ();
			if (lv6_score < 14) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (14 - lv6_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 7";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 14 * (lv6_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 7";

			}


		} else if (Activ_level.text == "LEVEL 7") {

			curent_Level_score_int.text = lv7_score.ToString ();
			if (lv7_score < 13) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (13 - lv7_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 8";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 13 * (lv7_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 8";
			}


		} else if (Activ_level.text == "LEVEL 8") {

			curent_Level_score_int.text = lv8_score.ToString ();
			if (lv8_score < 12) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (12 - lv8_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 9";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 12 * (lv8_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 9";
			}


		} else if (Activ_level.text == "LEVEL 9") {

			curent_Level_score_int.text = lv9_score.ToString ();
			if (lv9_score < 11) {
				preostalo_do_otkljucavanja_int.text = "YOU NEED ONLY " + (11 - lv9_score).ToString () + " SOLVED LOGOS TO UNLOCK LEVEL 10";
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara / 11 * (lv9_score), 30);
			} else {
				_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
				preostalo_do_otkljucavanja_int.text = "YOU HAVE UNLOCKED LEVEL 10";
			}


		} else if (Activ_level.text == "LEVEL 10") {
			// Level 10 has no threshold, so the bar stays full while its count keeps growing.
			curent_Level_score_int.text = lv10_score.ToString ();
			preostalo_do_otkljucavanja_int.text = "NO MORE LEVELS TO UNLOCK";
			_progres_bar.sizeDelta = new Vector2 (_puna_velicina_progres_bara, 30);
		}


	}

	/// <summary>
	/// Shrinks the coin label by 1.1 per second on each axis; from a scale of 1 it passes below
	/// 0.15 after about 0.77 seconds (0.85 / 1.1). It then hides the label, restores scale 1 for
	/// the next run and sets the end flag so Update stops calling it.
	/// </summary>
	private void ANIMATION_COINS(){

		Bonus_Coin_animation.enabled = true;
		_coinAnimation.localScale = _coinAnimation.localScale - _speed_of_scaleDown * Time.deltaTime;

		if (_coinAnimation.localScale.x < 0.15f) {
			start_animation_coin = false;
			Bonus_Coin_animation.enabled = false;
			_coinAnimation.localScale = new Vector3 (1, 1, 1);
			end_animation_coin = true;
		}
	}

	/// <summary>
	/// Picks the label text with the same rules PROVERI_ODGOVOR_KLIK uses to add score,
	/// re-evaluated every frame, then shrinks the label like the coin one. Later checks overwrite
	/// earlier ones, and the last two both give +100. Example: 3 wrong tries without help show +106
	/// (120 - 6 - 8); with help they show +94 (100 - 6).
	/// </summary>
	private void ANIMATION_SCORE(){

		if (brojac_netacnih == 0 && !lista_aktivna.iskoriscena_lista && pomoc_aktivna.text.Length == 0 && !_koriscen_panel && !_koriscen_tips) {
			Bonus_Score_Animation.text= "+120 PERFECT";
		}
		if(brojac_netacnih!=0 && !lista_aktivna.iskoriscena_lista && pomoc_aktivna.text.Length == 0 && !_koriscen_panel && !_koriscen_tips){
			Bonus_Score_Animation.text= "+" + (120-brojac_netacnih * 2-8);
		}

		if (brojac_netacnih != 0 && (lista_aktivna.iskoriscena_lista || pomoc_aktivna.text.Length != 0 || _koriscen_panel || _koriscen_tips)) {
			Bonus_Score_Animation.text= "+" + (100-brojac_netacnih * 2);

		}
		if (brojac_netacnih == 0 && (lista_aktivna.iskoriscena_lista || _koriscen_panel)&&( pomoc_aktivna.text.Length == 0 || !_koriscen_tips)) {
				Bonus_Score_Animation.text= "+100";

		}
			if (brojac_netacnih == 0 && ( pomoc_aktivna.text.Length != 0 || _koriscen_tips)) {
				Bonus_Score_Animation.text= "+100";

		
		}
		Bonus_Score_Animation.enabled = true;
		_scoreAnimation.localScale = _scoreAnimation.localScale - _speed_of_scaleDown * Time.deltaTime;

		if (_scoreAnimation.localScale.x < 0.15f) {
			start_animation_score = false;
			Bonus_Score_Animation.enabled = false;
			_scoreAnimation.localScale = new Vector3 (1, 1, 1);
			end_animation_score = true;
		}
	}


	/// <summary>
	/// Each saved answer text is used as a GameObject name. A found button gets half alpha, and the
	/// object named Maska plus that same text has its Image enabled. Answers with no matching
	/// object in the scene are skipped.
	/// </summary>
	public void disableButtons(){			//PROVERAVA SVA POLJA U NIZU DA LI SU IGRANA, U SLUCAJU DA JESU DISSABLE-UJE IH
		for (int i = 0; i < niz_snimanje.Count; i++) {
			GameObject dugme= GameObject.Find (niz_snimanje [i].odgovor);
			if (dugme != null) {
				dugme.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.5f);
				GameObject.Find ("Maska"+niz_snimanje [i].odgovor).GetComponent<Image> ().enabled = true;
			}
		}

	}

	/// <summary>
	/// Counts entries whose text equals the current answer label and adds that count to
	/// brojac_netacnih, returning the sum. With the counter at 0 and the list holding this answer
	/// twice, it returns 2.
	/// </summary>
	public static int netacni_odgovori(){ //UPOREDJUJE KOJI OD NIZA SVIH NETACNIH ODGOVORA JE ZA KOJI KLUB
		foreach (Data_Save_Netacni n in niz_snimanje_netacni) {
			if (n.polje_netacnog_odgovora == tacan_odgovor.text) {
				brojac_netacnih ++;
			}
		}
		return brojac_netacnih;

	}

	public void Zatvori_Panel_Congratulation(){
		Panel_Congratulation.SetActive (false);
	}
	/// <summary>
	/// Run by Invoke 1.5 seconds after a correct answer, later than the roughly 0.77 seconds both
	/// bonus animations take. It presses back through the back_button script, clears the list and
	/// panel flags for the next answer and re-enables the back Button. That Button must already
	/// have been found in the correct-answer branch.
	/// </summary>
	public void ZadtvoriAutomatski(){
	
		GameObject.Find("DUGME_BACK").GetComponent<back_button>().Klik_BACK();
		lista_aktivna.iskoriscena_lista = false;
		_koriscen_panel = false;
		dugme_back.enabled = true;

	}

	/// <summary>
	/// Handles the confirm button. With empty input it only hides both feedback objects; otherwise
	/// the text is compared with the answer label by exact, case-sensitive string equality.
	/// </summary>
	public void PROVERI_ODGOVOR_KLIK(){

		incorect_obj.SetActive (false);	
		corect_obj.SetActive (false);									//resetuje se animacija

	    if (unesen_odgovor.text.Length > 0) {				       
			if (unesen_odgovor.text == tacan_odgovor.text) {
			
				audio_kontroler.zvuk_tacan_odgovor ();

			if (brojac_netacnih==0 && !lista_aktivna.iskoriscena_lista && pomoc_aktivna.text.Length == 0 && !_koriscen_panel && !_koriscen_tips) {  //nece mu se OTVORITI DUGME O PANELU AKO MU SE VEC OTVORI AUTOMATSKI
				score += 20+100;		//VRACAM SCORE ZA 20 AKO JE SVE ISPRAVNO OSTALO ZATO STO ON VEC OBRISE 20 SCORE KADA OTVOR AUTOMATSKI PANEL
				print (_koriscen_panel + " " + _koriscen_tips);
				perfektni ++;
			}
			// Wrong tries without help give 112 minus 2 per try, so 3 tries give 106.
			if (brojac_netacnih!=0 && !lista_aktivna.iskoriscena_lista && pomoc_aktivna.text.Length == 0 && !_koriscen_panel && !_koriscen_tips) {
			score += 120-brojac_netacnih*2-8;
			}
				// Wrong tries with help give 100 minus 2 per try. The award reaches 0 at 50 tries
				// and goes negative beyond that.
				if (brojac_netacnih!=0 && (lista_aktivna.iskoriscena_lista || pomoc_aktivna.text.Length != 0 || _koriscen_panel || _koriscen_tips)) {
				score += 100-brojac_netacnih*2;	
				}
			// Of this block and the next one only one adds, so help used on a first try gives 100.
			if (brojac_netacnih == 0 && (lista_aktivna.iskoriscena_lista || _koriscen_panel)&&( pomoc_aktivna.text.Length == 0 || !_koriscen_tips)) {

				score += 100;
				 //OVO SAM STAVIO AKO JE AUTOMATKI OTVORIO PANEL I AKOI JOS PRITISE NEBITNO DA LI SU UPOTREBLJENI TIPS ILI NE DOBILICE KO KSTO 100 SCORE UVEK
			}
				else if (brojac_netacnih == 0 && ( pomoc_aktivna.text.Length != 0 || _koriscen_tips)) {

					score += 100;
				}

			
				// SAVE_DATA stores the typed text, which here equals the answer. This first score
				// save runs before the level count and coins change below, and the matching level
				// branch saves again after incrementing them.
				SAVE_DATA(); 
				SAVE_DATA_Score ();
				disableButtons();
	

				// Locks the screen with the mask, a read-only input and a disabled confirm button,
				// so the same answer cannot be sent again before the automatic return.
				maska_promenjiva_slika.enabled = true;
				corect_obj.SetActive (true);
				unesen_odgovor.readOnly = true;
				Potvrdi.enabled = false;
				// dugme_back is first assigned here, and ZadtvoriAutomatski relies on it.
				dugme_back = GameObject.Find ("DUGME_BACK").GetComponent<Button> ();
				dugme_back.enabled = false;   		// DA NE BI MOGAO KORISNIK DA SE VRATI U POCETNI MENI



				start_animation_coin = true;   //PRVO ANIMACIJU PA TEK ONDA INCREMENTUJES COINSOVE///ESLE ODJEDNOM PRIKAZE TVRDO SCORE
				start_animation_score = true;
				end_animation_coin = false;
				end_animation_score = false;
				Invoke ("ZadtvoriAutomatski", 1.5f);



			// Coins per solve are 1 on levels 1 to 4, 2 on levels 5 to 8 and 3 on levels 9 and 10,
			// each also added to zaradjeni_novcici. The panel opens only when the count equals the
			// threshold exactly, and in this class the count only rises, so it opens once per
			// level.
			if (Activ_level.text == "LEVEL 1") {
				lv1_score ++;  // u ovoj trenutnoj igri
				coins ++;  //u opstem scori od svih 10 igrica
				zaradjeni_novcici++;
				curent_Level_score_int.text = lv1_score.ToString ();
				SAVE_DATA_Score ();
				if (lv1_score == 22) {
					Panel_Congratulation.SetActive (true); 
				}

			} else if (Activ_level.text == "LEVEL 2") {

				lv2_score ++;
				coins ++;
				zaradjeni_novcici++;
				curent_Level_score_int.text = lv2_score.ToString ();
				SAVE_DATA_Score ();
				if (lv2_score == 20) {
					Panel_Congratulation.SetActive (true); 
				}

			} else if (Activ_level.text == "LEVEL 3") {
				lv3_score ++;
				coins ++;
				zaradjeni_novcici++;
				curent_Level_score_int.text = lv3_score.ToString ();
				SAVE_DATA_Score ();
				if (lv3_score == 18) {
					Panel_Congratulation.SetActive (true); 
				}
			} else if (Activ_level.text == "LEVEL 4") {
				lv4_score ++;
				coins ++;
				zaradjeni_novcici++;
				curent_Level_score_int.text = lv4_score.ToString ();
				SAVE_DATA_Score ();
				if (lv4_score == 16) {
					Panel_Congratulation.SetActive (true); 
				}
			} else if (Activ_level.text == "LEVEL 5") {
				lv5_score ++;
				coins +=2;
				zaradjeni_novcici+=2;
				curent_Level_score_int.text = lv5_score.ToString ();
				SAVE_DATA_Score ();
				if (lv5_score == 15) {
					Panel_Congratulation.SetActive (true);
				}

			} else if (Activ_level.text == "LEVEL 6") {
				
				lv6_score ++;
				coins +=2;
				zaradjeni_novcici +=2;
				curent_Level_score_int.text = lv6_score.ToString ();
				SAVE_DATA_Score ();
				if (lv6_score == 14) {
					Panel_Congratulation.SetActive (true);
				}
			} else if (Activ_level.text == "LEVEL 7") {
				lv7_score ++;
				coins+=2;
				zaradjeni_novcici +=2;
				curent_Level_score_int.text = lv7_score.ToString ();
				SAVE_DATA_Score ();
				if (lv7_score == 13) {
					Panel_Congratulation.SetActive (true);
				}
			}
			else if (Activ_level.text == "LEVEL 8") {
				lv8_score ++;
				coins +=2;
				zaradjeni_novcici +=2;
				curent_Level_score_int.text = lv8_score.ToString ();
				SAVE_DATA_Score ();
				if (lv8_score == 12) {
					Panel_Congratulation.SetActive (true);
				}
			}
			else if (Activ_level.text == "LEVEL 9") {
				lv9_score ++;
				coins +=3;
				zaradjeni_novcici+=3;
				curent_Level_score_int.text = lv9_score.ToString ();
				SAVE_DATA_Score ();
				if (lv9_score == 11) {
					Panel_Congratulation.SetActive (true);
				}
			}
			else if (Activ_level.text == "LEVEL 10") {
				// Level 10 has no threshold, so no congratulation check follows.
				lv10_score ++;

				coins +=3;
				zaradjeni_novcici +=3;
				curent_Level_score_int.text = lv10_score.ToString ();
				SAVE_DATA_Score ();

			}

		}



		else {
			// On a wrong answer, errors rises, the incorrect animation replays from normalized
			// time 0 even if it is already showing, and the input is cleared for the next try.
			errors ++;
			audio_kontroler.zvuk_netacan_odgovor ();
			incorect_obj.SetActive (true);
			incorect_obj.GetComponent<Animator> ().Play ("Incorrect", 0, 0f);
				unesen_odgovor.text=string.Empty; 

				// Appends the current answer to the wrong list, rewrites statusNetacnih.xml, then
				// recounts from the reloaded file. The reset to 0 is needed because
				// netacni_odgovori adds onto the counter; without it the counts would stack.
				// Example: two earlier misses on this answer plus this one leave 3 entries, so the
				// label reads 3.
				SAVE_DATA_NETACNIH ();
			brojac_netacnih = 0;
			LOAD_DATA_NETACNIH ();  
			brojac_netacnih=netacni_odgovori();
			brojac_netacnih_odgovora_text.text = "YOU HAVE:  " + brojac_netacnih + "  INCORECT ANSWER FOR THIS CLUB";  				

}
	}
	}







	/// <summary>
	/// Appends the typed text and rewrites the whole list to status.xml; StreamWriter replaces the
	/// old file. Nothing checks for duplicates.
	/// </summary>
	public void SAVE_DATA(){   //DODAVANJE ODGOVARJUCIH ODGOVORA NA KVIZU U NIZ ODGOVOR I SNIMANJE NIZA U XML FORMATU

		Data_Save novi_poen = new Data_Save ();
		novi_poen.odgovor = unesen_odgovor.text;  			//OCITANJE STA JE UKUCAO U INPUT FIELD POLJE
		niz_snimanje.Add(novi_poen);	


		XmlSerializer serializer = new XmlSerializer(typeof(List<Data_Save>));		//SNIMANJE NIZA U XML FORMAT
		using (TextWriter textWriter = new StreamWriter(Application.persistentDataPath + "/status.xml")) {
			serializer.Serialize(textWriter, niz_snimanje);
		}


	
	}

	/// <summary>
	/// Adds one entry per wrong try, keyed by the answer label rather than the typed text, and
	/// rewrites statusNetacnih.xml in full.
	/// </summary>
	public  void SAVE_DATA_NETACNIH(){

		Data_Save_Netacni novi_poenNetacni= new Data_Save_Netacni ();
		novi_poenNetacni.polje_netacnog_odgovora = tacan_odgovor.text;
		niz_snimanje_netacni.Add(novi_poenNetacni);	

		XmlSerializer serializer = new XmlSerializer(typeof(List<Data_Save_Netacni>));		//SNIMANJE NIZA U XML FORMAT
		using (TextWriter textWriter = new StreamWriter(Application.persistentDataPath + "/statusNetacnih.xml")) {
			serializer.Serialize(textWriter, niz_snimanje_netacni);
		}

	}

	/// <summary>
	/// Records the current answer as one where the panel was used and rewrites
	/// statuskoriscenpanel.xml. Like the other static savers it reads tacan_odgovor, so an instance
	/// must have run Start first.
	/// </summary>
	public static void SAVE_DATA_DALIJEKORISCENA_POMOC(){

		Data_Save_KoriscenPanel novi_poenPomoc= new Data_Save_KoriscenPanel ();
		novi_poenPomoc.polje_kluba_koji_je_koristio_panel = tacan_odgovor.text;  			
		niz_snimanje_koriscenpanel.Add(novi_poenPomoc);	

		XmlSerializer serializer = new XmlSerializer(typeof(List<Data_Save_KoriscenPanel>));		//SNIMANJE NIZA U XML FORMAT
		using (TextWriter textWriter = new StreamWriter(Application.persistentDataPath + "/statuskoriscenpanel.xml")) {
			serializer.Serialize(textWriter, niz_snimanje_koriscenpanel);
		}

	}
	/// <summary>
	/// Same append-and-rewrite pattern for answers where tips were used, in usingTips.xml.
	/// </summary>
	public static void SAVE_DATA_DALIJEKORISCEN_TIPS(){

			Data_Save_korisceniTips novi_poen= new Data_Save_korisceniTips ();
		novi_poen.polje_kluba_koje_je_koristio_tips= tacan_odgovor.text;  			
			niz_snimanje_koriscen_tips.Add(novi_poen);	

			XmlSerializer serializer = new XmlSerializer(typeof(List<Data_Save_korisceniTips>));		
			using (TextWriter textWriter = new StreamWriter(Application.persistentDataPath + "/usingTips.xml")) {
				serializer.Serialize(textWriter, niz_snimanje_koriscen_tips);
			}

	}
	/// <summary>
	/// Same pattern for perfect solves in perfectnumber.xml, kept apart from the perfektni counter
	/// stored in score.dat.
	/// </summary>
	public static void SAVE_NUMBER_OF_PERFECT(){
		Class_Of_perfect broj = new Class_Of_perfect ();
		broj.klub_koji_ima_perfekt = tacan_odgovor.text;
		niz_snimanje_perfektnih.Add(broj);	

		XmlSerializer serializer = new XmlSerializer(typeof(List<Class_Of_perfect>));		//SNIMANJE NIZA U XML FORMAT
		using (TextWriter textWriter = new StreamWriter(Application.persistentDataPath + "/perfectnumber.xml")) {
			serializer.Serialize(textWriter, niz_snimanje_perfektnih);
		}


	

	}




	/// <summary>
	/// A missing file leaves the list as it is and skips disableButtons. Otherwise the list is
	/// replaced by the file contents and the matching buttons are dimmed.
	/// </summary>
	public void LOAD_DATA(){		//UCITAVANJE  SvIH PRETHODNIH UNOSA I PROVERA   // SASFTA RADI NE DIRAJ

		if (!File.Exists (Application.persistentDataPath + "/status.xml"))
			return;

		XmlSerializer serializer = new XmlSerializer (typeof(List<Data_Save>));


		using (TextReader textReader = new StreamReader(Application.persistentDataPath + "/status.xml") ) {
				niz_snimanje = (List<Data_Save>)serializer.Deserialize (textReader);
			}
		disableButtons();



	}

	/// <summary>
	/// Replaces the static list from the file. With no file, the list in memory stays, including
	/// any entries added during this session.
	/// </summary>
	public static void LOAD_DATA_NETACNIH(){		//UCITAVANJE  SvIH PRETHODNIH UNOSA I PROVERA   // SASFTA RADI NE DIRAJ

		if (!File.Exists (Application.persistentDataPath + "/statusNetacnih.xml"))
			return;

		XmlSerializer serializer = new XmlSerializer (typeof(List<Data_Save_Netacni>));

		using (TextReader textReader = new StreamReader(Application.persistentDataPath + "/statusNetacnih.xml") ) {
			niz_snimanje_netacni = (List<Data_Save_Netacni>) serializer.Deserialize (textReader);
		}
	}
	/// <summary>
	/// Same load pattern for the panel-use list; with no file the list is kept.
	/// </summary>
	public static void LOAD_DATA_DALIJEKORISCENA_POMOC(){		//UCITAVANJE  SvIH PRETHODNIH UNOSA I PROVERA   // SASFTA RADI NE DIRAJ

		if (!File.Exists (Application.persistentDataPath + "/statuskoriscenpanel.xml"))
			return;

		XmlSerializer serializer = new XmlSerializer (typeof(List<Data_Save_KoriscenPanel>));
	

		using (TextReader textReader = new StreamReader(Application.persistentDataPath + "/statuskoriscenpanel.xml") ) {
			niz_snimanje_koriscenpanel = (List<Data_Save_KoriscenPanel>)serializer.Deserialize (textReader);
		}
	}
	/// <summary>
	/// Same load pattern for the tips list; with no file the list is kept.
	/// </summary>
	public static void LOAD_DATA_DALIJEKORISCEN_TIPS(){		

		if (!File.Exists (Application.persistentDataPath + "/usingTips.xml"))
			return;

		XmlSerializer serializer = new XmlSerializer (typeof(List<Data_Save_korisceniTips>));


		using (TextReader textReader = new StreamReader(Application.persistentDataPath + "/usingTips.xml") ) {
			niz_snimanje_koriscen_tips = (List<Data_Save_korisceniTips>)serializer.Deserialize (textReader);
		}
	}

	/// <summary>
	/// Same load pattern for the perfect-solve list; with no file the list is kept.
	/// </summary>
	public static void LOAD_NUMBER_OF_PERFEKT(){		//UCITAVANJE  SvIH PRETHODNIH UNOSA I PROVERA   // SASFTA RADI NE DIRAJ

		if (!File.Exists (Application.persistentDataPath + "/perfectnumber.xml"))
			return;

		XmlSerializer serializer = new XmlSerializer (typeof(List<Class_Of_perfect>));


		using (TextReader textReader = new StreamReader(Application.persistentDataPath + "/perfectnumber.xml") ) {
			niz_snimanje_perfektnih = (List<Class_Of_perfect>)serializer.Deserialize (textReader);
		}
	}




//UCITAVANJA SVIH VARIJABLI KOJE MI TREBAJU A TO JE SCORE
	public static void SAVE_DATA_Score (){				// SNIMAM SVE POTREBNE VARIJABLE
		// File.Create truncates any existing score.dat, and the content is XML despite the
		// extension. _vreme_snimanja and ime_igraca are written as they stand, since nothing in
		// this class sets them.
		XmlSerializer serializer = new XmlSerializer (typeof(Score_Class));
		FileStream file = File.Create (Application.persistentDataPath + "/score.dat");
		Score_Class data = new Score_Class ();


		data.coins = coins;
		data.score = score;
		data.score_level1 = lv1_score;
		data.score_level2 = lv2_score;
		data.score_level3 = lv3_score;
		data.score_level4 = lv4_score;
		data.score_level5 = lv5_score;
		data.score_level6 = lv6_score;
		data.score_level7 = lv7_score;
		data.score_level8 = lv8_score;
		data.score_level9 = lv9_score;
		data.score_level10 = lv10_score;
		data.errors = errors;

		data.zaradjeni_novcici = zaradjeni_novcici;
		data.potroseni_novcici = potroseni_novcici;

		data.perfektni = perfektni;
		data.name = ime_igraca;
		data._vreme_snimanja = _vreme_snimanja;

			serializer.Serialize (file, data);
			file.Close ();
	}

	/// <summary>
	/// Without score.dat the statics keep their current values. Malformed XML makes Deserialize
	/// throw InvalidOperationException; the handler closes the file and returns before any field is
	/// assigned, so a broken file changes nothing.
	/// </summary>
	public static void LOAD_DATA_Score(){
		if (File.Exists (Application.persistentDataPath + "/score.dat")) {
			XmlSerializer serializer = new XmlSerializer (typeof(Score_Class));
			FileStream file = File.Open (Application.persistentDataPath + "/score.dat", FileMode.Open);

			Score_Class data;
			try {
				data = (Score_Class) serializer.Deserialize (file);
			} catch (InvalidOperationException) {
				file.Close ();
				return;
			}
			file.Close ();

			coins = data.coins;
			score = data.score;
			lv1_score = data.score_level1;
			lv2_score = data.score_level2;
			lv3_score = data.score_level3;
			lv4_score = data.score_level4;
			lv5_score = data.score_level5;
			lv6_score = data.score_level6;
			lv7_score = data.score_level7;
			lv8_score = data.score_level8;
			lv9_score = data.score_level9;
			lv10_score = data.score_level10;
			perfektni = data.perfektni;
			errors = data.errors;
			zaradjeni_novcici = data.zaradjeni_novcici;
			potroseni_novcici = data.potroseni_novcici;

			_vreme_snimanja = data._vreme_snimanja;
			ime_igraca = data.name;
		}
	}





}
