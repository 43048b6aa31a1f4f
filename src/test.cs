/*
 * Shows one glass or contact model at a time in each of five groups (Ovalado, Redondo, Cuadrado,
 * Alargado, Diamante) by switching GameObjects active and inactive. Start fetches each group's
 * descendant Transforms once. The per-group next and back methods then cycle the shown item
 * through fixed index lists, and showing a glass or a contact first hides the other kind in the
 * same group. The material methods find the shown glass, read its row in that group's marcos or
 * luna table, and give the passed Material to the renderers or material slots that row lists.
 * Update turns a gaze held for gazeTime seconds into a pointer-down event on this object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Every group has the same set of public methods, which differ only in the hierarchy array and
/// tables they read, so changing the logic of one group leaves the other four as they were.
/// </summary>
public class test : MonoBehaviour {

	// Time accumulated while gazing at the button
	private float timer;
	/// <summary>
	/// PointerEnter sets this and PointerDown clears it; Update adds time to timer only while it is
	/// true.
	/// </summary>
	private bool GazedAt;
	
	// Reference to the GameObject parent of the glasses
	public GameObject Ovalado;
	/// <summary>
	/// Start fills this array, and inactive descendants are included. GetComponentsInChildren also
	/// returns the parent's own Transform, which comes first, so index 0 is Ovalado itself and
	/// every items entry is 1 or more. Indices follow the hierarchy's depth-first order, so
	/// reordering children in the scene shifts them.
	/// </summary>
	private Transform[] glassesOvalado;
	public GameObject Redondo;
	private Transform[] glassesRedondo;
	public GameObject Cuadrado;
	private Transform[] glassesCuadrado;
	public GameObject Alargado;
	private Transform[] glassesAlargado;
	public GameObject Diamante;
	private Transform[] glassesDiamante;
	/// <summary>
	/// All five contact hierarchies are indexed through the shared itemsContacts list, so each
	/// needs at least eight Transforms, itself included, for index 7 to exist.
	/// </summary>
	public GameObject ContDiamante;
	private Transform[] contactsDiamante;
	public GameObject ContOvalado;
	private Transform[] contactsOvalado;
	public GameObject ContRedondo;
	private Transform[] contactsRedondo;
	public GameObject ContCuadrado;
	private Transform[] contactsCuadrado;
	public GameObject ContAlargado;
	private Transform[] contactsAlargado;

	// Keep reference to gaze time
	public float gazeTime = 2f;

	// Keep corresppondences
	private int[] itemsOvalado = {1,5,8,14,16,35,37,41,43,45,47,53,83,111};
	/// <summary>
	/// Each items array gives child indices in cycling order, and its i-th entry goes with row i of
	/// the marcos and luna tables of the same group, so entries and rows must be added, removed or
	/// reordered together.
	/// </summary>
	private int[] itemsRedondo = {1,20,22,24};
	private int[] itemsCuadrado = {1,31,59,63};
	private int[] itemsAlargado = {1,3,5,7,9,11,17};
	private int[] itemsDiamante = {1,3,33,61,65,68};
	/// <summary>
	/// This one list serves all five contact hierarchies, so wrapping always goes from 7 back to 1.
	/// </summary>
	private int[] itemsContacts = {1,4,7};
	/// <summary>
	/// Row i describes the glass at itemsDiamante[i], and column 0 picks the mode. With 1, column 1
	/// is one renderer index in glassesDiamante and the later columns are material slots on that
	/// renderer. With 0, every column from 1 on is a renderer index, and each of those renderers
	/// gets the material. A -1 ends a row early. Row 0, {1,2,0,1}, sets slots 0 and 1 of renderer
	/// 2, and row 3, {0,62,64,-1}, sets renderers 62 and 64.
	/// </summary>
	private int[,] marcosDiamante = {{1,2,0,1},{0,24,-1,-1},{0,50,-1,-1},{0,62,64,-1},{0,66,-1,-1},{0,69,71,-1}};
	/// <summary>
	/// Same layout with seven columns. Row 4, {1,10,0,1,3,5,6}, fills every column and sets slots
	/// 0, 1, 3, 5 and 6 of renderer 10, so its loop ends at the column count rather than at a -1.
	/// </summary>
	private int[,] marcosAlargado = {{1,2,0,1,-1,-1,-1},{1,4,0,1,-1,-1,-1},{1,6,0,1,2,-1,-1},{1,8,0,1,2,-1,-1},{1,10,0,1,3,5,6},{0,13,14,-1,-1,-1,-1},{0,20,21,24,25,-1,-1}};
	private int[,] marcosCuadrado = {{0,19,22,-1},{0,48,-1,-1},{0,60,62,-1},{0,64,-1,-1}};
	/// <summary>
	/// Row 1, {1,21,0,1,2,...}, sets three slots on renderer 21, while row 3, {0,27,28,31,32,...},
	/// sets four separate renderers.
	/// </summary>
	private int[,] marcosRedondo = {{0,2,4,5,-1,-1,-1},{1,21,0,1,2,-1,-1},{1,23,0,1,3,5,6},{0,27,28,31,32,-1,-1}};
	/// <summary>
	/// It has fourteen rows, one for each itemsOvalado entry. Row 12, {0,93,-1,...}, touches only
	/// renderer 93.
	/// </summary>
	private int[,] marcosOvalado = {{0,2,4,-1,-1,-1,-1},{0,6,-1,-1,-1,-1,-1},{0,10,13,-1,-1,-1,-1},{1,15,0,1,-1,-1,-1},{0,17,19,20,-1,-1,-1},{1,36,0,1,-1,-1,-1},{0,38,40,-1,-1,-1,-1},{1,42,0,1,2,-1,-1},{1,44,0,1,2,-1,-1},{1,46,0,1,3,5,6},{0,49,50,-1,-1,-1,-1},{0,68,71,74,-1,-1,-1},{0,93,-1,-1,-1,-1,-1},{0,100,-1,-1,-1,-1,-1}};
	/// <summary>
	/// The luna tables use the marcos layout with three columns, so a mode 1 row names one slot and
	/// a mode 0 row names at most two renderers. Row 0, {1,2,2}, sets slot 2 of renderer 2, and row
	/// 1, {0,4,7}, sets renderers 4 and 7.
	/// </summary>
	private int[,] lunaDiamante = {{1,2,2},{0,4,7},{0,37,52},{0,63,-1},{0,67,-1},{0,70,-1}};
	/// <summary>
	/// Rows 0 to 4 name the same renderers as the matching marcosAlargado rows but a different
	/// slot. For example, row 4 sets slot 4 of renderer 10, which marcosAlargado row 4 leaves
	/// alone.
	/// </summary>
	private int[,] lunaAlargado = {{1,2,2},{1,4,2},{1,6,3},{1,8,3},{1,10,4},{0,15,16},{0,26,-1}};
	private int[,] lunaCuadrado = {{0,2,5},{0,35,50},{0,61,-1},{0,65,-1}};
	private int[,] lunaRedondo = {{0,6,-1},{1,21,3},{1,23,4},{0,33,-1}};
	/// <summary>
	/// Row 3, {1,15,2}, sets slot 2 of renderer 15, the same renderer whose slots 0 and 1 are set
	/// by marcosOvalado row 3.
	/// </summary>
	private int[,] lunaOvalado = {{0,3,-1},{0,7,-1},{0,12,-1},{1,15,2},{0,21,-1},{1,36,2},{0,39,-1},{1,42,3},{1,44,3},{1,46,4},{0,51,52},{0,54,57},{0,87,102},{0,120,-1}};


	/// <summary>
	/// This must run before any other method here, because every later call indexes these arrays.
	/// Passing true includes inactive descendants, which matters because the code hides items by
	/// deactivating them.
	/// </summary>
	private void Start () {
		
		// Get array of all the children (glasses)
		glassesOvalado = Ovalado.GetComponentsInChildren<Transform>(true);
		glassesRedondo = Redondo.GetComponentsInChildren<Transform>(true);
		glassesCuadrado = Cuadrado.GetComponentsInChildren<Transform>(true);
		glassesAlargado = Alargado.GetComponentsInChildren<Transform>(true);
		glassesDiamante = Diamante.GetComponentsInChildren<Transform>(true);
		contactsDiamante = ContDiamante.GetComponentsInChildren<Transform>(true);
		contactsAlargado = ContAlargado.GetComponentsInChildren<Transform>(true);
		contactsRedondo = ContRedondo.GetComponentsInChildren<Transform>(true);
		contactsOvalado = ContOvalado.GetComponentsInChildren<Transform>(true);
		contactsCuadrado = ContCuadrado.GetComponentsInChildren<Transform>(true);
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
	private void Update () {
		// The gazeTimer accumulates time while the button is gazed at
		if (GazedAt) {

			// Time.deltaTime is seconds since the last frame, so timer counts gaze time in
			// seconds. With gazeTime at 2 and 60 frames per second, it reaches the threshold after
			// about 120 frames.
			timer += Time.deltaTime;
			
			// if the timer exceed the required gaze time ...
			if (timer >= gazeTime) {
				
				// Sends a pointer-down event to the pointer-down handlers on this same GameObject,
				// in place of a click.
				ExecuteEvents.Execute(gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerDownHandler);
				// Resetting the timer means a continued gaze fires again only after another full
				// gazeTime, not on every frame. Any overshoot past gazeTime is dropped, so 2.01
				// becomes 0.
				timer = 0f;
			}
		}
	}

	// While this function is called, we are gazing at the button
	public void PointerEnter() {
		// Starts the time count in Update.
		GazedAt = true;
	}

	// When this function is called, we stopped gazing at the button
	public void PointerDown() {
		// Only clears the flag, after which Update stops adding to timer.
		GazedAt = false;
	}

	// OVALADO ------------------------------------------------------------
	public void clearGlassOvalado() {
		// Find which glass is displaying and remove
		for (int i=0; i<itemsOvalado.Length; i++) {
			// Hides only the first shown glass found in itemsOvalado order and then returns. If no
			// listed glass is shown, nothing changes.
			if(glassesOvalado[itemsOvalado[i]].gameObject.activeSelf) {
				glassesOvalado[itemsOvalado[i]].gameObject.SetActive(false);
				return;
			}
		}
	}

	public void initializeGlassOvalado() {
		// Shows the first listed glass (index 1) without hiding anything. The next and back
		// methods also fall back to this when no listed glass is shown.
		glassesOvalado[itemsOvalado[0]].gameObject.SetActive(true);
	}

	public void initializeContactOvalado() {
		// Shows index itemsContacts[0], which is 1, in the contact hierarchy.
		contactsOvalado[itemsContacts [0]].gameObject.SetActive (true);
	}

	public void clearContactOvalado() {
		for (int i=0; i<itemsContacts.Length; i++) {
			// Uses the same first-match rule as clearGlassOvalado, applied to the shared contact
			// indices 1, 4 and 7.
			if (contactsOvalado [itemsContacts[i]].gameObject.activeSelf) {
				contactsOvalado [itemsContacts[i]].gameObject.SetActive (false); 
				return;
			}
		}
	}

	public void nextContactOvalado() {
		// Hiding the shown glass first keeps a contact and a glass of this group from being shown
		// together.
		clearGlassOvalado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsOvalado [itemsContacts[i]].gameObject.activeSelf) {
				// This is the wrap case: with three contacts, i equals 2 when index 7 is shown, so
				// 7 is hidden and 1 is shown.
				if (i == itemsContacts.Length - 1) {
					contactsOvalado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (false);
					contactsOvalado [itemsContacts[0]].gameObject.SetActive (true);
				} else {
					contactsOvalado [itemsContacts[i]].gameObject.SetActive (false);
					contactsOvalado [itemsContacts[i+1]].gameObject.SetActive (true);
				}
				// Returning after one step matters because without it, the newly shown item at i+1
				// would be found active on the next pass and advanced again.
				return;
			}
		}
		// Reached only when no listed contact is shown, as on a first call, so the cycle starts at
		// the first contact.
		initializeContactOvalado ();
	}

	public void backContactOvalado() {
		clearGlassOvalado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsOvalado [itemsContacts[i]].gameObject.activeSelf) {
				// Going back from the first contact wraps to the last: index 1 is hidden and index
				// 7 is shown.
				if (i == 0) {
					contactsOvalado [itemsContacts[0]].gameObject.SetActive (false);
					contactsOvalado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (true);
				} else {
					contactsOvalado [itemsContacts[i]].gameObject.SetActive (false);
					contactsOvalado [itemsContacts[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactOvalado ();
	}

	public void nextGlassOvalado() {
		// Remove contactsOvalado
		clearContactOvalado ();
		// Cycles through the fourteen itemsOvalado entries. With 47 shown (i = 10), next hides 47
		// and shows 53. With 111 shown (i = 13), it wraps to 1.
		for (int i=0; i<itemsOvalado.Length; i++) {
			if (glassesOvalado [itemsOvalado[i]].gameObject.activeSelf) {
				if (i == itemsOvalado.Length - 1) {
					glassesOvalado [itemsOvalado[itemsOvalado.Length-1]].gameObject.SetActive (false);
					glassesOvalado [itemsOvalado[0]].gameObject.SetActive (true);
				} else {
					glassesOvalado [itemsOvalado[i]].gameObject.SetActive (false);
					glassesOvalado [itemsOvalado[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassOvalado ();
	}

	public void backGlassOvalado() {
		// Remove contactsOvalado
		clearContactOvalado ();
		// Walks backward: with 5 shown (i = 1) it shows 1, and with 1 shown it wraps to 111.
		for (int i=0; i<itemsOvalado.Length; i++) {
			if (glassesOvalado [itemsOvalado[i]].gameObject.activeSelf) {
				if (i == 0) {
					glassesOvalado [itemsOvalado[0]].gameObject.SetActive (false);
					glassesOvalado [itemsOvalado[itemsOvalado.Length-1]].gameObject.SetActive (true);
				} else {
					glassesOvalado [itemsOvalado[i]].gameObject.SetActive (false);
					glassesOvalado [itemsOvalado[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassOvalado ();
	}

	public void changeMaterialOvalado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		// GetUpperBound(1) is the last column index, so end is the column count, 7 here. The inner
		// loops stop at end when a row has no -1.
		int end = marcosOvalado.GetUpperBound (1) + 1; // Size of row
		// Row i of marcosOvalado is used for the i-th itemsOvalado entry, so the two depend on
		// sharing the same order.
		for (int i=0; i<itemsOvalado.Length; i++) {
			if (glassesOvalado[itemsOvalado[i]].gameObject.activeSelf) {
				// Example of mode 1: row 9, {1,46,0,1,3,5,6}, applies when item 45 is shown and
				// gives m to slots 0, 1, 3, 5 and 6 of glassesOvalado[46].
				if(marcosOvalado[i,0] == 1) { // Multiple materials
					mList = glassesOvalado[marcosOvalado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && marcosOvalado[i,j] != -1; j++) {
						mList[marcosOvalado[i,j]] = m; // Change material
					}
					// Unity hands back the materials array as a copy, so the slot edits above take
					// effect only when the array is assigned back here.
					glassesOvalado [marcosOvalado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					// Mode 0 columns start at 1, so j is moved back from 2. For example, row 11,
					// {0,68,71,74,...}, for item 53 sets the material of renderers 68, 71 and 74.
					j = 1; // Start of component index
					for (; j < end && marcosOvalado[i,j] != -1 ; j++) {
						glassesOvalado [marcosOvalado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				// Stops after the first shown glass. When no listed glass is shown, for instance
				// while a contact is displayed, the loop ends with nothing changed.
				return;
			}
		}
	}

	public void changeFiltroOvalado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		// lunaOvalado has three columns, so end is 3 and a mode 1 row sets a single slot.
		int end = lunaOvalado.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsOvalado.Length; i++) {
			if (glassesOvalado[itemsOvalado[i]].gameObject.activeSelf) {
				// Row 3, {1,15,2}, is used when item 14 is shown and sets slot 2 of
				// glassesOvalado[15].
				if(lunaOvalado[i,0] == 1) { // Multiple materials
					mList = glassesOvalado[lunaOvalado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && lunaOvalado[i,j] != -1; j++) {
						mList[lunaOvalado[i,j]] = m; // Change material
					}
					glassesOvalado [lunaOvalado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					// Row 10, {0,51,52}, for item 47 sets renderers 51 and 52. Row 0, {0,3,-1},
					// stops at the -1 after renderer 3.
					j = 1; // Start of component index
					for (; j < end && lunaOvalado[i,j] != -1 ; j++) {
						glassesOvalado [lunaOvalado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}
	// REDONDO --------------------------------------------------------
	public void clearGlassRedondo() {
		// Find which glass is displaying and remove
		for (int i=0; i<itemsRedondo.Length; i++) {
			// Only the first shown Redondo glass in list order is hidden.
			if(glassesRedondo[itemsRedondo[i]].gameObject.activeSelf) {
				glassesRedondo[itemsRedondo[i]].gameObject.SetActive(false);
				return;
			}
		}
	}

	public void initializeGlassRedondo() {
		// Shows item 1. The next and back methods use this when no Redondo glass is shown.
		glassesRedondo[itemsRedondo[0]].gameObject.SetActive(true);
	}
	public void initializeContactRedondo() {
		// All contact groups start from index 1.
		contactsRedondo[itemsContacts [0]].gameObject.SetActive (true);
	}

	public void clearContactRedondo() {
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsRedondo [itemsContacts[i]].gameObject.activeSelf) {
				contactsRedondo [itemsContacts[i]].gameObject.SetActive (false); 
				return;
			}
		}
	}
	public void nextContactRedondo() {
		// Hides the shown Redondo glass so it does not stay visible next to the contact.
		clearGlassRedondo ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsRedondo [itemsContacts[i]].gameObject.activeSelf) {
				// With three shared contact entries, i equals 2 is the wrap back to index 1.
				if (i == itemsContacts.Length - 1) {
					contactsRedondo [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (false);
					contactsRedondo [itemsContacts[0]].gameObject.SetActive (true);
				} else {
					contactsRedondo [itemsContacts[i]].gameObject.SetActive (false);
					contactsRedondo [itemsContacts[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		// Reached only when no contact is shown in this group.
		initializeContactRedondo ();
	}

	public void backContactRedondo() {
		// Hides the glass first, as nextContactRedondo does.
		clearGlassRedondo ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsRedondo [itemsContacts[i]].gameObject.activeSelf) {
				// From index 1, going back shows index 7.
				if (i == 0) {
					contactsRedondo [itemsContacts[0]].gameObject.SetActive (false);
					contactsRedondo [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (true);
				} else {
					contactsRedondo [itemsContacts[i]].gameObject.SetActive (false);
					contactsRedondo [itemsContacts[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactRedondo ();
	}
	public void nextGlassRedondo() {
		// Remove contactsRedondo
		clearContactRedondo ();
		// Cycles over 1, 20, 22 and 24: next from 22 shows 24, and next from 24 wraps to 1.
		for (int i=0; i<itemsRedondo.Length; i++) {
			if (glassesRedondo [itemsRedondo[i]].gameObject.activeSelf) {
				if (i == itemsRedondo.Length - 1) {
					glassesRedondo [itemsRedondo[itemsRedondo.Length-1]].gameObject.SetActive (false);
					glassesRedondo [itemsRedondo[0]].gameObject.SetActive (true);
				} else {
					glassesRedondo [itemsRedondo[i]].gameObject.SetActive (false);
					glassesRedondo [itemsRedondo[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassRedondo ();
	}

	public void backGlassRedondo() {
		// Remove contactsRedondo
		clearContactRedondo ();
		// Back from 20 shows 1, and back from 1 wraps to 24.
		for (int i=0; i<itemsRedondo.Length; i++) {
			if (glassesRedondo [itemsRedondo[i]].gameObject.activeSelf) {
				if (i == 0) {
					glassesRedondo [itemsRedondo[0]].gameObject.SetActive (false);
					glassesRedondo [itemsRedondo[itemsRedondo.Length-1]].gameObject.SetActive (true);
				} else {
					glassesRedondo [itemsRedondo[i]].gameObject.SetActive (false);
					glassesRedondo [itemsRedondo[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassRedondo ();
	}

	public void changeMaterialRedondo(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		// end is 7 for marcosRedondo.
		int end = marcosRedondo.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsRedondo.Length; i++) {
			if (glassesRedondo[itemsRedondo[i]].gameObject.activeSelf) {
				// Row 2, {1,23,0,1,3,5,6}, applies when item 22 is shown and sets five slots of
				// glassesRedondo[23]. The row has no -1, so the j < end test ends the loop.
				if(marcosRedondo[i,0] == 1) { // Multiple materials
					mList = glassesRedondo[marcosRedondo[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && marcosRedondo[i,j] != -1; j++) {
						mList[marcosRedondo[i,j]] = m; // Change material
					}
					glassesRedondo [marcosRedondo [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					// Row 0, {0,2,4,5,...}, applies when item 1 is shown and sets renderers 2, 4
					// and 5.
					j = 1; // Start of component index
					for (; j < end && marcosRedondo[i,j] != -1 ; j++) {
						glassesRedondo [marcosRedondo [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}

	public void changeFiltrolRedondo(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		int end = lunaRedondo.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsRedondo.Length; i++) {
			if (glassesRedondo[itemsRedondo[i]].gameObject.activeSelf) {
				// Row 1, {1,21,3}, for item 20 sets slot 3 of renderer 21. Rows 0 and 3 are mode 0
				// with one renderer each, 6 and 33.
				if(lunaRedondo[i,0] == 1) { // Multiple materials
					mList = glassesRedondo[lunaRedondo[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && lunaRedondo[i,j] != -1; j++) {
						mList[lunaRedondo[i,j]] = m; // Change material
					}
					glassesRedondo [lunaRedondo [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					j = 1; // Start of component index
					for (; j < end && lunaRedondo[i,j] != -1 ; j++) {
						glassesRedondo [lunaRedondo [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}
	// CUADRADO ------------------------------------------------------
	public void clearGlassCuadrado() {
		// Find which glass is displaying and remove
		for (int i=0; i<itemsCuadrado.Length; i++) {
			// Only the first shown Cuadrado glass is hidden, and nothing changes if none is shown.
			if(glassesCuadrado[itemsCuadrado[i]].gameObject.activeSelf) {
				glassesCuadrado[itemsCuadrado[i]].gameObject.SetActive(false);
				return;
			}
		}
	}

	public void initializeGlassCuadrado() {
		glassesCuadrado[itemsCuadrado[0]].gameObject.SetActive(true);
	}
	public void initializeContactCuadrado() {
		contactsCuadrado[itemsContacts [0]].gameObject.SetActive (true);
	}
	public void clearContactCuadrado() {
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsCuadrado [itemsContacts[i]].gameObject.activeSelf) {
				contactsCuadrado [itemsContacts[i]].gameObject.SetActive (false); 
				return;
			}
		}
	}
	public void nextContactCuadrado() {
		// Clears the Cuadrado glass so only the contact remains.
		clearGlassCuadrado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsCuadrado [itemsContacts[i]].gameObject.activeSelf) {
				if (i == itemsContacts.Length - 1) {
					contactsCuadrado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (false);
					contactsCuadrado [itemsContacts[0]].gameObject.SetActive (true);
				} else {
					contactsCuadrado [itemsContacts[i]].gameObject.SetActive (false);
					contactsCuadrado [itemsContacts[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactCuadrado ();
	}

	public void backContactCuadrado() {
		clearGlassCuadrado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsCuadrado [itemsContacts[i]].gameObject.activeSelf) {
				if (i == 0) {
					contactsCuadrado [itemsContacts[0]].gameObject.SetActive (false);
					contactsCuadrado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (true);
				} else {
					contactsCuadrado [itemsContacts[i]].gameObject.SetActive (false);
					contactsCuadrado [itemsContacts[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactCuadrado ();
	}
	public void nextGlassCuadrado() {
		// Remove contactsCuadrado
		clearContactCuadrado ();
		// Cycles over the four entries 1, 31, 59 and 63, wrapping from 63 to 1.
		for (int i=0; i<itemsCuadrado.Length; i++) {
			if (glassesCuadrado [itemsCuadrado[i]].gameObject.activeSelf) {
				if (i == itemsCuadrado.Length - 1) {
					glassesCuadrado [itemsCuadrado[itemsCuadrado.Length-1]].gameObject.SetActive (false);
					glassesCuadrado [itemsCuadrado[0]].gameObject.SetActive (true);
				} else {
					glassesCuadrado [itemsCuadrado[i]].gameObject.SetActive (false);
					glassesCuadrado [itemsCuadrado[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassCuadrado ();
	}

	public void backGlassCuadrado() {
		// Remove contactsCuadrado
		clearContactCuadrado ();
		// Back from 1 wraps to 63.
		for (int i=0; i<itemsCuadrado.Length; i++) {
			if (glassesCuadrado [itemsCuadrado[i]].gameObject.activeSelf) {
				if (i == 0) {
					glassesCuadrado [itemsCuadrado[0]].gameObject.SetActive (false);
					glassesCuadrado [itemsCuadrado[itemsCuadrado.Length-1]].gameObject.SetActive (true);
				} else {
					glassesCuadrado [itemsCuadrado[i]].gameObject.SetActive (false);
					glassesCuadrado [itemsCuadrado[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassCuadrado ();
	}

	/// <summary>
	/// Rows follow itemsCuadrado order. Each row of marcosCuadrado is single-material, so column 1
	/// onward lists renderers. Row 0, {0,19,22,-1}, sets two renderers.
	/// </summary>
	public void changeMaterialCuadrado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		int end = marcosCuadrado.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsCuadrado.Length; i++) {
			if (glassesCuadrado[itemsCuadrado[i]].gameObject.activeSelf) {
				// The mode 1 branch runs only if a marcosCuadrado row beginning with 1 is added.
				if(marcosCuadrado[i,0] == 1) { // Multiple materials
					mList = glassesCuadrado[marcosCuadrado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && marcosCuadrado[i,j] != -1; j++) {
						mList[marcosCuadrado[i,j]] = m; // Change material
					}
					glassesCuadrado [marcosCuadrado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					// Row 2, {0,60,62,-1}, for item 59 sets renderers 60 and 62.
					j = 1; // Start of component index
					for (; j < end && marcosCuadrado[i,j] != -1 ; j++) {
						glassesCuadrado [marcosCuadrado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}

	public void changeFiltrolCuadrado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		int end = lunaCuadrado.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsCuadrado.Length; i++) {
			if (glassesCuadrado[itemsCuadrado[i]].gameObject.activeSelf) {
				// lunaCuadrado also has only mode 0 rows. Row 1, {0,35,50}, for item 31 sets
				// renderers 35 and 50.
				if(lunaCuadrado[i,0] == 1) { // Multiple materials
					mList = glassesCuadrado[lunaCuadrado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && lunaCuadrado[i,j] != -1; j++) {
						mList[lunaCuadrado[i,j]] = m; // Change material
					}
					glassesCuadrado [lunaCuadrado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					j = 1; // Start of component index
					for (; j < end && lunaCuadrado[i,j] != -1 ; j++) {
						glassesCuadrado [lunaCuadrado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}
	// RECTANGULO -------------------------------------------------------
	public void clearGlassAlargado() {
		// Find which glass is displaying and remove
		for (int i=0; i<itemsAlargado.Length; i++) {
			// Only the first shown Alargado glass in list order is hidden.
			if(glassesAlargado[itemsAlargado[i]].gameObject.activeSelf) {
				glassesAlargado[itemsAlargado[i]].gameObject.SetActive(false);
				return;
			}
		}
	}

	public void initializeGlassAlargado() {
		glassesAlargado[itemsAlargado[0]].gameObject.SetActive(true);
	}

	public void initializeContactAlargado() {
		contactsAlargado [itemsContacts[0]].gameObject.SetActive (true);
	}
	public void clearContactAlargado() {
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsAlargado [itemsContacts[i]].gameObject.activeSelf) {
				contactsAlargado [itemsContacts[i]].gameObject.SetActive (false); 
				return;
			}
		}
	}
	public void nextContactAlargado() {
		// Hides the shown Alargado glass before the contact step.
		clearGlassAlargado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsAlargado [itemsContacts[i]].gameObject.activeSelf) {
				if (i == itemsContacts.Length - 1) {
					contactsAlargado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (false);
					contactsAlargado [itemsContacts[0]].gameObject.SetActive (true);
				} else {
					contactsAlargado [itemsContacts[i]].gameObject.SetActive (false);
					contactsAlargado [itemsContacts[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactAlargado ();
	}
	public void backContactAlargado() {
		clearGlassAlargado ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsAlargado [itemsContacts[i]].gameObject.activeSelf) {
				if (i == 0) {
					contactsAlargado [itemsContacts[0]].gameObject.SetActive (false);
					contactsAlargado [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (true);
				} else {
					contactsAlargado [itemsContacts[i]].gameObject.SetActive (false);
					contactsAlargado [itemsContacts[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactAlargado ();
	}
	public void nextGlassAlargado() {
		// Remove contactsAlargado
		clearContactAlargado ();
		// Cycles over seven entries, 1 to 17: next from 11 (i = 5) shows 17, and next from 17
		// wraps to 1.
		for (int i=0; i<itemsAlargado.Length; i++) {
			if (glassesAlargado [itemsAlargado[i]].gameObject.activeSelf) {
				if (i == itemsAlargado.Length - 1) {
					glassesAlargado [itemsAlargado[itemsAlargado.Length-1]].gameObject.SetActive (false);
					glassesAlargado [itemsAlargado[0]].gameObject.SetActive (true);
				} else {
					glassesAlargado [itemsAlargado[i]].gameObject.SetActive (false);
					glassesAlargado [itemsAlargado[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassAlargado ();
	}

	public void backGlassAlargado() {
		// Remove contactsAlargado
		clearContactAlargado ();
		// Back from 3 shows 1, and back from 1 wraps to 17.
		for (int i=0; i<itemsAlargado.Length; i++) {
			if (glassesAlargado [itemsAlargado[i]].gameObject.activeSelf) {
				if (i == 0) {
					glassesAlargado [itemsAlargado[0]].gameObject.SetActive (false);
					glassesAlargado [itemsAlargado[itemsAlargado.Length-1]].gameObject.SetActive (true);
				} else {
					glassesAlargado [itemsAlargado[i]].gameObject.SetActive (false);
					glassesAlargado [itemsAlargado[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassAlargado ();
	}

	public void changeMaterialAlargado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		// end is 7 for marcosAlargado.
		int end = marcosAlargado.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsAlargado.Length; i++) {
			if (glassesAlargado[itemsAlargado[i]].gameObject.activeSelf) {
				// Rows 0 to 4 are mode 1. Row 0, {1,2,0,1,...}, for item 1 sets slots 0 and 1 of
				// glassesAlargado[2] and stops at the first -1.
				if(marcosAlargado[i,0] == 1) { // Multiple materials
					mList = glassesAlargado[marcosAlargado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && marcosAlargado[i,j] != -1; j++) {
						mList[marcosAlargado[i,j]] = m; // Change material
					}
					glassesAlargado [marcosAlargado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					j = 1; // Start of component index
					// Row 6, {0,20,21,24,25,...}, for item 17 sets four renderers.
					for (; j < end && marcosAlargado[i,j] != -1 ; j++) {
						glassesAlargado [marcosAlargado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}

	public void changeFiltrolAlargado(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		int end = lunaAlargado.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsAlargado.Length; i++) {
			if (glassesAlargado[itemsAlargado[i]].gameObject.activeSelf) {
				// Row 4, {1,10,4}, for item 9 sets slot 4 of renderer 10. Row 6, {0,26,-1}, for
				// item 17 sets only renderer 26.
				if(lunaAlargado[i,0] == 1) { // Multiple materials
					mList = glassesAlargado[lunaAlargado[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && lunaAlargado[i,j] != -1; j++) {
						mList[lunaAlargado[i,j]] = m; // Change material
					}
					glassesAlargado [lunaAlargado [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					j = 1; // Start of component index
					for (; j < end && lunaAlargado[i,j] != -1 ; j++) {
						glassesAlargado [lunaAlargado [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}
	// DIAMANTE ----------------------------------------------------------
	public void clearGlassDiamante() {
		// Find which glass is displaying and remove
		for (int i=0; i<itemsDiamante.Length; i++) {
			// Only the first shown Diamante glass in list order is hidden.
			if(glassesDiamante[itemsDiamante[i]].gameObject.activeSelf) {
				glassesDiamante[itemsDiamante[i]].gameObject.SetActive(false);
				return;
			}
		}
	}

	public void initializeGlassDiamante() {
		// Shows item 1, the fallback used when no Diamante glass is shown.
		glassesDiamante[itemsDiamante[0]].gameObject.SetActive(true);
	}

	public void initializeContactDiamante() {
		contactsDiamante [itemsContacts[0]].gameObject.SetActive (true);
	}
	public void clearContactDiamante() {
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsDiamante [itemsContacts[i]].gameObject.activeSelf) {
				contactsDiamante [itemsContacts[i]].gameObject.SetActive (false); 
				return;
			}
		}
	}
	public void nextGlassDiamante() {
		// Remove contactsDiamante
		clearContactDiamante ();
		// Cycles over 1, 3, 33, 61, 65 and 68, wrapping from 68 to 1.
		for (int i=0; i<itemsDiamante.Length; i++) {
			if (glassesDiamante [itemsDiamante[i]].gameObject.activeSelf) {
				if (i == itemsDiamante.Length - 1) {
					glassesDiamante [itemsDiamante[itemsDiamante.Length-1]].gameObject.SetActive (false);
					glassesDiamante [itemsDiamante[0]].gameObject.SetActive (true);
				} else {
					glassesDiamante [itemsDiamante[i]].gameObject.SetActive (false);
					glassesDiamante [itemsDiamante[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassDiamante ();
	}

	public void backGlassDiamante() {
		// Remove contactsDiamante
		clearContactDiamante ();
		// Back from 1 wraps to 68.
		for (int i=0; i<itemsDiamante.Length; i++) {
			if (glassesDiamante [itemsDiamante[i]].gameObject.activeSelf) {
				if (i == 0) {
					glassesDiamante [itemsDiamante[0]].gameObject.SetActive (false);
					glassesDiamante [itemsDiamante[itemsDiamante.Length-1]].gameObject.SetActive (true);
				} else {
					glassesDiamante [itemsDiamante[i]].gameObject.SetActive (false);
					glassesDiamante [itemsDiamante[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeGlassDiamante ();
	}
	public void nextContactDiamante() {
		// Hiding the glass first keeps the Diamante glass and contact from showing together.
		clearGlassDiamante ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsDiamante [itemsContacts[i]].gameObject.activeSelf) {
				if (i == itemsContacts.Length - 1) {
					contactsDiamante [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (false);
					contactsDiamante [itemsContacts[0]].gameObject.SetActive (true);
				} else {
					contactsDiamante [itemsContacts[i]].gameObject.SetActive (false);
					contactsDiamante [itemsContacts[i+1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactDiamante ();
	}
	public void backContactDiamante() {
		// Hides the glass before stepping back through the contacts 7, 4 and 1.
		clearGlassDiamante ();
		for (int i=0; i<itemsContacts.Length; i++) {
			if (contactsDiamante [itemsContacts[i]].gameObject.activeSelf) {
				if (i == 0) {
					contactsDiamante [itemsContacts[0]].gameObject.SetActive (false);
					contactsDiamante [itemsContacts[itemsContacts.Length-1]].gameObject.SetActive (true);
				} else {
					contactsDiamante [itemsContacts[i]].gameObject.SetActive (false);
					contactsDiamante [itemsContacts[i-1]].gameObject.SetActive (true);
				}
				return;
			}
		}
		initializeContactDiamante ();
	}
	public void changeMaterialDiamante(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		// marcosDiamante has four columns, so end is 4.
		int end = marcosDiamante.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsDiamante.Length; i++) {
			if (glassesDiamante[itemsDiamante[i]].gameObject.activeSelf) {
				// Only row 0, {1,2,0,1}, is mode 1. For item 1 it sets slots 0 and 1 of
				// glassesDiamante[2].
				if(marcosDiamante[i,0] == 1) { // Multiple materials
					mList = glassesDiamante[marcosDiamante[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && marcosDiamante[i,j] != -1; j++) {
						mList[marcosDiamante[i,j]] = m; // Change material
					}
					glassesDiamante [marcosDiamante [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					// Row 5, {0,69,71,-1}, for item 68 sets renderers 69 and 71.
					j = 1; // Start of component index
					for (; j < end && marcosDiamante[i,j] != -1 ; j++) {
						glassesDiamante [marcosDiamante [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}

	public void changeFiltrolDiamante(Material m) {
		Material[] mList;
		int j = 2; // Start of material index
		int end = lunaDiamante.GetUpperBound (1) + 1; // Size of row
		for (int i=0; i<itemsDiamante.Length; i++) {
			if (glassesDiamante[itemsDiamante[i]].gameObject.activeSelf) {
				// Row 0, {1,2,2}, for item 1 sets slot 2 of the same renderer whose slots 0 and 1
				// changeMaterialDiamante sets.
				if(lunaDiamante[i,0] == 1) { // Multiple materials
					mList = glassesDiamante[lunaDiamante[i,1]].gameObject.GetComponent<Renderer> ().materials; // Get material list
					for (; j < end && lunaDiamante[i,j] != -1; j++) {
						mList[lunaDiamante[i,j]] = m; // Change material
					}
					glassesDiamante [lunaDiamante [i, 1]].gameObject.GetComponent<Renderer> ().materials = mList; // Assign material list
				}
				else { // One material
					j = 1; // Start of component index
					// Row 2, {0,37,52}, for item 33 sets renderers 37 and 52.
					for (; j < end && lunaDiamante[i,j] != -1 ; j++) {
						glassesDiamante [lunaDiamante [i, j]].gameObject.GetComponent<Renderer> ().material = m;
					}
				}
				return;
			}
		}
	}



}
