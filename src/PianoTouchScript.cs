/*
 * Declares the fields of a Unity MonoBehaviour partial class: public fields shown in the Inspector
 * and private per-key state. There are no methods here, so every value below is only a starting
 * value that other code in the class reads and changes. The public fields hold three audio clips,
 * each with its own integer offset and volume, plus a sustain flag, GUI textures and a GUIStyle.
 * The private fields hold screen measures, touch and mouse positions, and large parallel sets of
 * per-key fields: GameObjects, Note integers, played flags and four groups of rectangles.
 */
using UnityEngine;

public partial class PianoTouchScript : MonoBehaviour {

	/// <summary>
	/// H, W and keys have no initializer, so they start at 0f until something assigns them.
	/// </summary>
	private float H;
	private float W;
	private float keys;

	private int yOffset;

	/// <summary>
	/// Both offsets start at 0, the C# default for an int field with no initializer.
	/// </summary>
	private int OctaveOffset;
	private int TransposeOffset;

	/// <summary>
	/// Public serialized slots filled in the Unity Inspector; any slot left unassigned holds null.
	/// </summary>
	public AudioClip Instrument1, Instrument2, Instrument3;


	/// <summary>
	/// fingerID starts at 0. The mouse vector and the ten finger vectors are structs, so each
	/// starts at Vector2.zero rather than null.
	/// </summary>
	private int fingerID;
	private Vector2 mouse, fingerPos1, fingerPos2, fingerPos3, fingerPos4, fingerPos5, fingerPos6, fingerPos7, fingerPos8, fingerPos9, fingerPos10;

	//Synth Controls
	public bool sustain=true;

	/// <summary>
	/// Each clip has its own offset and volume field. The defaults differ per clip: offsets of -22,
	/// -12 and -21, and volumes of 0.4, 0.5 and 0.5. Because these fields are public and
	/// serialized, values saved on the component in the Inspector replace these initializers.
	/// </summary>
	public int Inst1Offset=-22;
	public float Vol1=0.4f;

	public int Inst2Offset=-12;
	public float Vol2=0.5f;

	public int Inst3Offset=-21;
	public float Vol3=0.5f;

	/// <summary>
	/// The two slider values start apart: the horizontal one at 0 and the vertical one at 10.
	/// </summary>
	private float hSliderValue = 0.0f;
	private float vSliderValue = 10.0f;

	/// <summary>
	/// CurrentVol is set to 0 explicitly, and NoteOffVol gets the same value by default.
	/// </summary>
	private float CurrentVol=0;
	private float NoteOffVol;

	/// <summary>
	/// Of the three flags, only inst1 starts true.
	/// </summary>
	private bool inst1 = true;
	private bool inst2 = false;
	private bool inst3 = false;

	private bool playedSound=false;


	//textures all around
	public Texture2D Header, WhiteKey, WhiteKeyDown, BlackKey, BlackKeyDown, SustainButton_1, SustainButton_2, Inst1Button_1, Inst1Button_2,Inst2Button_1, Inst2Button_2,Inst3Button_1, Inst3Button_2;
	/// <summary>
	/// A serialized GUIStyle set in the Inspector, next to the texture fields declared above it.
	/// </summary>
	public GUIStyle style;

	//white keys
	private GameObject Sound, Sound1, Sound2, Sound3, Sound4, Sound5, Sound6, Sound7, Sound8, Sound9, Sound10, Sound11, Sound12, Sound13, Sound14, Sound15, Sound16, Sound17, Sound18, Sound19, Sound20, Sound21, Sound22, Sound23, Sound24, Sound25, Sound26, Sound27, Sound28, Sound29, Sound30, Sound31, Sound32, Sound33, Sound34, Sound35, Sound36, Sound37, Sound38, Sound39, Sound40, Sound41, Sound42, Sound43, Sound44, Sound45, Sound46, Sound47, Sound48, Sound49, Sound50, Sound51, Sound52, Sound53, Sound54, Sound55, Sound56, Sound57, Sound58, Sound59, Sound60, Sound61, Sound62, Sound63, Sound64, Sound65, Sound66, Sound67, Sound68, Sound69, Sound70, Sound71, Sound72, Sound73, Sound74, Sound75, Sound76, Sound77, Sound78, Sound79, Sound80, Sound81, Sound82, Sound83, Sound84, Sound85, Sound86, Sound87;
	//black keys
	private GameObject Soundx, Sound1x, Sound2x, Sound3x, Sound4x, Sound5x, Sound6x, Sound7x, Sound8x, Sound9x, Sound10x, Sound11x, Sound12x, Sound13x, Sound14x, Sound15x, Sound16x, Sound17x, Sound18x, Sound19x, Sound20x, Sound21x, Sound22x, Sound23x, Sound24x, Sound25x, Sound26x, Sound27x, Sound28x, Sound29x, Sound30x, Sound31x, Sound32x, Sound33x, Sound34x, Sound35x, Sound36x, Sound37x, Sound38x, Sound39x, Sound40x, Sound41x, Sound42x, Sound43x, Sound44x, Sound45x, Sound46x, Sound47x, Sound48x, Sound49x, Sound50x, Sound51x, Sound52x, Sound53x, Sound54x, Sound55x, Sound56x, Sound57x, Sound58x, Sound59x, Sound60x, Sound61x, Sound62x, Sound63x, Sound64x, Sound65x, Sound66x, Sound67x, Sound68x, Sound69x, Sound70x, Sound71x, Sound72x, Sound73x, Sound74x, Sound75x, Sound76x, Sound77x, Sound78x, Sound79x, Sound80x, Sound81x, Sound82x, Sound83x, Sound84x, Sound85x, Sound86x, Sound87x;

	// key positions and locations
	private Rect Rect0, Rect1, Rect2, Rect3, Rect4, Rect5, Rect6, Rect7, Rect8, Rect9, Rect10, Rect11, Rect12, Rect13, Rect14, Rect15, Rect16, Rect17, Rect18, Rect19, Rect20, Rect21, Rect22, Rect23, Rect24, Rect25, Rect26, Rect27, Rect28, Rect29, Rect30, Rect31, Rect32, Rect33, Rect34, Rect35, Rect36, Rect37, Rect38, Rect39, Rect40, Rect41, Rect42, Rect43, Rect44, Rect45, Rect46, Rect47, Rect48, Rect49, Rect50, Rect51;
	/// <summary>
	/// RectTop exists only for index 0 and for indices n where n mod 7 is 1, 2, 4 or 5. That gives
	/// 0, 1, 2, 4, 5, then 8, 9, 11, 12, then 15, 16, 18, 19, and so on up to 50 and 51, for 31
	/// rectangles against the 52 of Rect0 to Rect51.
	/// </summary>
	private Rect RectTop0, RectTop1, RectTop2, RectTop4, RectTop5, RectTop8, RectTop9, RectTop11, RectTop12, RectTop15, RectTop16, RectTop18, RectTop19, RectTop22, RectTop23, RectTop25, RectTop26, RectTop29, RectTop30, RectTop32, RectTop33, RectTop36, RectTop37, RectTop39, RectTop40, RectTop43, RectTop44, RectTop46, RectTop47, RectTop50, RectTop51;
	/// <summary>
	/// Rect0Image to Rect51Image give one more rectangle for each of the 52 indices of Rect0 to
	/// Rect51.
	/// </summary>
	private Rect Rect0Image, Rect1Image, Rect2Image, Rect3Image, Rect4Image, Rect5Image, Rect6Image, Rect7Image, Rect8Image, Rect9Image, Rect10Image, Rect11Image, Rect12Image, Rect13Image, Rect14Image, Rect15Image, Rect16Image, Rect17Image, Rect18Image, Rect19Image, Rect20Image, Rect21Image, Rect22Image, Rect23Image, Rect24Image, Rect25Image, Rect26Image, Rect27Image, Rect28Image, Rect29Image, Rect30Image, Rect31Image, Rect32Image, Rect33Image, Rect34Image, Rect35Image, Rect36Image, Rect37Image, Rect38Image, Rect39Image, Rect40Image, Rect41Image, Rect42Image, Rect43Image, Rect44Image, Rect45Image, Rect46Image, Rect47Image, Rect48Image, Rect49Image, Rect50Image, Rect51Image;
	/// <summary>
	/// Rect0b to Rect35b are 36 rectangles. Together with the 52 Rect fields that makes 88, the
	/// same count as the Sound and Soundx groups and the Note fields.
	/// </summary>
	private Rect Rect0b, Rect1b, Rect2b, Rect3b, Rect4b, Rect5b, Rect6b, Rect7b, Rect8b, Rect9b, Rect10b, Rect11b, Rect12b, Rect13b, Rect14b, Rect15b, Rect16b, Rect17b, Rect18b, Rect19b, Rect20b, Rect21b, Rect22b, Rect23b, Rect24b, Rect25b, Rect26b, Rect27b, Rect28b, Rect29b, Rect30b, Rect31b, Rect32b, Rect33b, Rect34b, Rect35b;
	private Rect RectHead;

	/// <summary>
	/// There are 88 ints, from Note through Note87, and every one starts at 1, not 0.
	/// </summary>
	private int Note=1, Note1=1, Note2=1, Note3=1, Note4=1, Note5=1, Note6=1, Note7=1, Note8=1, Note9=1, Note10=1, Note11=1, Note12=1, Note13=1, Note14=1, Note15=1, Note16=1, Note17=1, Note18=1, Note19=1, Note20=1, Note21=1, Note22=1, Note23=1, Note24=1, Note25=1, Note26=1, Note27=1, Note28=1, Note29=1, Note30=1, Note31=1, Note32=1, Note33=1, Note34=1, Note35=1, Note36=1, Note37=1, Note38=1, Note39=1, Note40=1, Note41=1, Note42=1, Note43=1, Note44=1, Note45=1, Note46=1, Note47=1, Note48=1, Note49=1, Note50=1, Note51=1, Note52=1, Note53=1, Note54=1, Note55=1, Note56=1, Note57=1, Note58=1, Note59=1, Note60=1, Note61=1, Note62=1, Note63=1, Note64=1, Note65=1, Note66=1, Note67=1, Note68=1, Note69=1, Note70=1, Note71=1, Note72=1, Note73=1, Note74=1, Note75=1, Note76=1, Note77=1, Note78=1, Note79=1, Note80=1, Note81=1, Note82=1, Note83=1, Note84=1, Note85=1, Note86=1, Note87=1;


	/// <summary>
	/// This line holds 87 flags, from playedSound1 to playedSound87, all false. With playedSound
	/// declared above, the total is 88.
	/// </summary>
	private bool playedSound1=false, playedSound2=false, playedSound3=false, playedSound4=false, playedSound5=false, playedSound6=false, playedSound7=false, playedSound8=false, playedSound9=false, playedSound10=false, playedSound11=false, playedSound12=false, playedSound13=false, playedSound14=false, playedSound15=false, playedSound16=false, playedSound17=false, playedSound18=false, playedSound19=false, playedSound20=false, playedSound21=false, playedSound22=false, playedSound23=false, playedSound24=false, playedSound25=false, playedSound26=false, playedSound27=false, playedSound28=false, playedSound29=false, playedSound30=false, playedSound31=false, playedSound32=false, playedSound33=false, playedSound34=false, playedSound35=false, playedSound36=false, playedSound37=false, playedSound38=false, playedSound39=false, playedSound40=false, playedSound41=false, playedSound42=false, playedSound43=false, playedSound44=false, playedSound45=false, playedSound46=false, playedSound47=false, playedSound48=false, playedSound49=false, playedSound50=false, playedSound51=false, playedSound52=false, playedSound53=false, playedSound54=false, playedSound55=false, playedSound56=false, playedSound57=false, playedSound58=false, playedSound59=false, playedSound60=false, playedSound61=false, playedSound62=false, playedSound63=false, playedSound64=false, playedSound65=false, playedSound66=false, playedSound67=false, playedSound68=false, playedSound69=false, playedSound70=false, playedSound71=false, playedSound72=false, playedSound73=false, playedSound74=false, playedSound75=false, playedSound76=false, playedSound77=false, playedSound78=false, playedSound79=false, playedSound80=false, playedSound81=false, playedSound82=false, playedSound83=false, playedSound84=false, playedSound85=false, playedSound86=false, playedSound87=false;
}
