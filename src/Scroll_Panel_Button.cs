/*
 * Builds a scrollable list of answer buttons and labels them with a fixed set of names when the
 * player asks for the list. Start hides the list and its close panel and clones the template
 * button under the parent object. UKLJUCI_LISTU_ODGOVORA later records that help was used, shows
 * the panels and collects every object tagged "dugme". It orders those objects as they stand in
 * the hierarchy and writes the sorted names onto them by index.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Scroll_Panel_Button : MonoBehaviour {

    /// <summary>
    /// Label texts for the list. They are sorted in place when the list opens, and sorting an
    /// already sorted array leaves it unchanged, so every later opening gives the same labels.
    /// </summary>
    string[] niz_imena_dugmica = { "MANCHESTER UNITED", "JUVENTUS", "BAYERN MUNICH", "REAL MADRID", "PARIS SG", "AJAX", "BENFICA", "CELTIC", "OLYMPIACOS", "LIVERPOOL",
"MILAN", "BARCELONA", "BORUSSIA DORTMUND", "ZENIT", "PORTO", "CHELSEA", "INTER", "SCHALKE 04", "ATLETICO MADRID", "PSV",
"ROMA", "ANDERLECHT", "VALENCIA", "ARSENAL", "LYON", "SPORTING", "GALATASARAY", "WERDER BREMEN", "RANGERS", "MARSEILLE",
"MANCHESTER CITY", "HAMBURGER SV", "FIORENTINA", "SEVILLA", "NANTES", "BASEL", "TOTTENHAM", "LAZIO", "WOLFSBURG", "ESPANYOL",
"LILLE", "CSKA MOSCOW", "FEYENOORD", "EVERTON", "ATHLETIC BILBAO", "BAYER LEVERKUSEN", "NAPOLI", "LEICESTER CITY", "MONACO", "SAMPDORIA",
"BORUSSIA MONCHENGLADBACH", "CELTA", "BRAGA", "SHAKHTAR", "BORDEAUX", "SPARTAK MOSCOW", "CLUB BRUGGE", "FENERBAHCE", "BOAVISTA", "PANATHINAIKOS",
"WEST HAM UNITED", "UDINESE", "SANTOS", "REAL SOCIEDAD", "MONTPELLIER", "STANDARD LIEGE", "ABERDEEN", "ROSENBORG", "SUNDERLAND", "ATALANTA",
"HERTHA", "DEPORTIVO LA CORUNA", "BASTIA", "AZ ALKMAAR", "BESIKTAS", "RIVER PLATE", "STOKE CITY", "TORINO", "KOLN", "BETIS",
"TOULOUSE", "UTRECHT", "YOUNG BOYS", "SOUTHAMPTON", "BOLOGNA", "VILLARREAL", "METZ", "HEARTS", "GRONINGEN", "BRONDBY",
"MIDDLESBROUGH", "EMPOLI", "EINTRACHT FRANKFURT", "OSASUNA", "RENNES", "RODA", "VITORIA DE GIMARAES", "DUNDEE", "STEAUA BUCURESTI", "DYNAMO KYIV",
"WEST BROMWICH ALBION", "GENOA", "HOFFENHEIM", "GRANADA", "LORIENT", "TWENTE", "PAOK", "RED STAR BELGRADE", "CRYSTAL PALACE", "SWANSEA",
"PALERMO", "MAINZ 05", "MALAGA", "CAEN", "TRABZONSPOR", "CAGLIARI", "AUGSBURG", "DEPORTIVO ALAVES", "BELENENSES", "NANCY",
"WATFORD", "CHIEVO", "SPORTING GIJON", "DARMSTADT 98", "NICE", "VITESSE", "BOCA JUNIORS", "GENK", "RUBIN KAZAN", "RED BULL SALZBURG",
"PARTIZAN BELGRADE", "SASSUOLO", "HULL CITY", "DIJON", "ZWOLLE", "BURNLEY", "SPARTA PRAGUE", "SAO PAULO", "LAS PALMAS", "ROSTOV",
"HEERENVEEN", "BOURNEMOUTH", "AEK", "DINAMO ZAGREB", "CFR CLUJ", "GRASSHOPPER", "MALMO", "RB LEIPZIG", "FLAMENGO", "INGOLSTADT 04",
"ASTON VILLA", "MARITIMO", "MOTHERWELL", "LEEDS UNITED", "AUSTRIA WIEN", "GENT", "FLUMINENSE", "APOEL", "CHARLTON ATLETIC", "LEGIA WARSAW",
"ANZHI", "CORINTHIANS", "VERONA", "AUXERRE", "RIO AVE", "FULHAM", "MALLORCA", "STUTTGART", "NEWCASTLE UNITED", "LENS",
"BARI", "GOTEBORG", "WOLVES", "HIBERNIAN", "PACOS DE FERREIRA", "HANNOVER 96", "BOLTON", "SLAVIA PRAGUE", "REAL ZARAGOZA", "ESTUDIANTES",
"NORWICH CITY", "NEC", "DUNDEE UNITED", "PARMA", "BANFIELD", "BATE BORISOV", "STURM GRAZ", "MUNICH 1860", "CARDIFF CITY", "TROMSO",
"PALMEIRAS", "SOCHAUX", "BRESCIA", "WIGAN ATLETIC", "ST MIRREN", "DINAMO BUCURESTI", "LECCE", "COLO COLO", "IPSWICH TOWN", "PACHUCA",
"COVENTRY CITY", "LOKOMOTIV MOSCOW", "RAPID WIEN", "BLACKPOOL", "THUN", "NOTTINGHAM FOREST", "KAISERSLAUTERN", "SHEFFIELD UNITED", "BURSASPOR", "ESTORIL",
"QUEENS PARK RANGERS", "ADO DEN HAAG", "SLOVAN LIBEREC", "MACCABI HAIFA", "MILLWALL", "AMIENS", "LEVANTE", "BLACKBURN", "EXCELSIOR", "VITORIA DE SETUBAL",
"ST JOHNSTONES", "DERBY COUNTY", "KILMARNOCK", "LUDOGORETS RAZGRAD", "CRUZEIRO", "BIRMINGHAM CITY", "OMONIA NICOSIA", "BRANN", "KARLSRUHER", "HAJDUK SPLIT",
"PERUGIA", "VALENCIENNES", "CLUB AMERICA", "ACADEMICA", "SHEFFIELD WEDNESDAY", "ST GALLEN", "GETAFE", "MIDTJYLLAND", "VALLADOLID", "MOLDE",
"GO AHEAD EAGLES", "UNIAO DA MADEIRA", "INVERNESS", "READING", "COPENHAGEN", "RIJEKA", "PRESTON NORTH END", "RAYO VALLECANO", "DYNAMO DRESDEN", "VICENZA",
"VOJVODINA", "CSKA SOFIA", "DINAMO MINSK", "HUDDERSFIELD TOWN", "SPARTA ROTTERDAM", "ALMERIA", "TROYES", "LECH POZNAN", "BRISTOL CITY", "GUADALAJARA",
"CESENA", "TIGRE", "LILLESTROM", "BARNSLEY", "DJURGARDENS", "VIKTORIA PLZEN", "MONTERREY", "ELCHE", "ST PAULI", "NURNBERG",
"BURTON ALBION", "WILLEM 2", "BRIGHTON", "LEVSKI SOFIA", "CROTONE", "BRENTFORD", "HERACLES ALMELO", "PESCARA", "ROTHERHAM UNITED", "TONDELA",
"RADNICKI NIS", "ROSS COUNTY", "WISLA KRAKOW", "SILKEBORG", "SPARTAK TRNAVA", "FLEETWOOD TOWN", "VENEZIA", "LOKEREN", "STRASBOURG", "REAL OVIEDO",
"ASCOLI", "NORTHAMPTON TOWN", "INDEPENDIENTE", "NORRKOPING", "VELEZ SARSFIELD", "REGGINA", "VIDEOTON", "NUMANCIA", "ZURICH", "TENERIFE" };

    /// <summary>
    /// Scene references set in the Inspector: the list panel, its close panel, the button template
    /// to clone and the parent that takes the clones.
    /// </summary>
    public GameObject Panel_lista_odgovora, Panel_close_panel, dugme_za_kopiranje, roditelj_objekat;

    public GameObject[] dugmici;

    /// <summary>
    /// Set once the list has been opened; nothing here clears it.
    /// </summary>
    public bool iskoriscena_lista;

    string[] niz_tacnih_odgovora_string;

	void Start () 
    {
        // Hiding both panels first keeps the list out of sight until the player asks for it.
        Panel_lista_odgovora.SetActive(false);
        Panel_close_panel.SetActive(false);
        

        for (int i = 0; i < niz_imena_dugmica.Length-1; i++)
        {
            // The transform.parent setter keeps world position, rotation and scale, so a clone's
            // local scale may end up different from 1. That is why opening the list resets it.
            GameObject Dugme = Instantiate(dugme_za_kopiranje);
            Dugme.transform.parent = roditelj_objekat.transform;
        }
        
	}
	
	
	void Update () 
    {
	
	}

    public void UKLJUCI_LISTU_ODGOVORA()
    {
        // The help use is saved before the list appears, so it is recorded even if the player
        // closes the list without choosing a name.
        potvrdi_odgovor.SAVE_DATA_DALIJEKORISCENA_POMOC();

        // The panels are shown before the tag search below. That search returns only active
        // objects, so a tagged button under an inactive parent would not be found.
        Panel_lista_odgovora.SetActive(true);
        Panel_close_panel.SetActive(true);

        iskoriscena_lista = true;

        // Picks up every object tagged "dugme", in no set order, and puts them in the order they
        // stand in the list. Names are assigned by index, so the tag count must not exceed the
        // number of names, or the indexing throws.
        dugmici = GameObject.FindGameObjectsWithTag("dugme");
        Array.Sort(dugmici, (a, b) => a.transform.GetSiblingIndex().CompareTo(b.transform.GetSiblingIndex()));
       
        // Sorting alphabetically means the labels read in name order down the list.
        Array.Sort(niz_imena_dugmica);

        for (int i = 0; i < dugmici.Length; i++)
        {
            // Setting the scale to 1 undoes any scale the clone picked up when it was parented in
            // Start. GetComponentInChildren takes the first Text on the button or beneath it.
            dugmici[i].transform.localScale = new Vector3(1, 1, 1);
            dugmici[i].GetComponentInChildren<Text>().text = niz_imena_dugmica[i];
        }

        
        

    }


}
