/*
 * Runs a level-select screen. This object is a horizontal slider whose x position picks one of
 * five worlds, and five buttons load the levels of that world. Start derives five evenly spaced
 * key positions from limite and restores the saved world. Each Update turns the buttons by the
 * slider's x. It then plays a scripted slide (a reset back to world 1, or a move one world to the
 * right after "jogando" reads "mundoComplete") or handles normal input: touch drag with snapping,
 * taps on buttons and placing the lock. Desktop and editor builds add mouse clicks and number
 * keys. All progress is read from and written to PlayerPrefs.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BotaoSeletor : MonoBehaviour
{
    /// <summary>
    /// Scales a touch's pixel delta into world units when dragging. It stays 0 on platforms other
    /// than Android and iPhone, and then a drag leaves x unchanged.
    /// </summary>
    private float speed;

    /// <summary>
    /// Half-width of the slider's travel. The five key positions run from -limite to +limite, and
    /// the snap tolerance is a quarter of it.
    /// </summary>
    public float limite;

    public GameObject botao1;

    public GameObject botao2;

    public GameObject botao3;

    public GameObject botao4;

    public GameObject botao5;

    public GameObject select1;

    public GameObject select2;

    public GameObject select3;

    public GameObject select4;

    public GameObject select5;

    /// <summary>
    /// Each selectNpos holds the starting local z of selectN, taken in PosicoesChaves. StatusLevel
    /// offsets from it, so repeated calls never pile up.
    /// </summary>
    private float select1pos;

    private float select2pos;

    private float select3pos;

    private float select4pos;

    private float select5pos;

    /// <summary>
    /// Starts at 0, which matches no button, so the first tap on any button is accepted.
    /// </summary>
    private int selectedLevel;

    /// <summary>
    /// Level whose button was pushed in before the latest selection. At 0, VoltaBotaoAnterior moves
    /// nothing.
    /// </summary>
    private int levelAnterior;

    /// <summary>
    /// World number 1–5 used to build the "M{world}L{level}" PlayerPrefs and scene names. It stays
    /// 0 if the saved "Mundo" is outside 1–5.
    /// </summary>
    private int mundoAtual;

    /// <summary>
    /// Key x positions for worlds 1–5. With limite = 2 they are -2, -1, 0, 1, 2.
    /// </summary>
    private float posicao1;

    private float posicao2;

    private float posicao3;

    private float posicao4;

    private float posicao5;

    /// <summary>
    /// Half the gap between neighbouring key positions, so posicaoN + tolerancia is the midpoint to
    /// the next world.
    /// </summary>
    private float tolerancia;

    /// <summary>
    /// Set on the first frame of the world-complete slide so that posParcial is taken only once.
    /// </summary>
    public bool girando;

    /// <summary>
    /// Target x of the world-complete slide, one key step to the right of where it began.
    /// </summary>
    public float posParcial;

    public AudioClip cliqueLevel;

    public AudioClip cliquePlay;

    public GameObject rolaSom;

    public GameObject luzAbertura;

    private bool ligaJanela = false;

    public Texture2D quadrado;

    /// <summary>
    /// Rightmost x the drag may reach. It is 0 until BloqueioMundos first runs, which happens after
    /// InputToque in the same frame.
    /// </summary>
    private float limiteMundo;

    public GameObject botaoLock;

    /// <summary>
    /// PosicoesChaves must run before MundoAtual, because MundoAtual moves the slider to a posicaoN
    /// value that would otherwise still be 0.
    /// </summary>
    public virtual void Start()
    {
        AjusteTouch();
        PosicoesChaves();
        MundoAtual();
    }

    /// <summary>
    /// Order matters: button rotation follows the current x, then either the reset slide or
    /// MundoCompleto runs, and desktop input comes last. Keyboard jumps are therefore picked up by
    /// the snap in the following frame.
    /// </summary>
    public virtual void Update()
    {
        TransfereGiro();
        // A "MundoConquistado" of 5 starts the reset slide back to world 1 at 0.1 units per
        // second. With limite = 2, going from world 5 to world 1 takes 40 seconds. No input is
        // handled while it runs.
        if (PlayerPrefs.GetInt("MundoConquistado") == 5) {
            if (!(transform.position.x <= posicao1)) {
                Vector3 posicao = transform.position;
                posicao.x = transform.position.x - 0.1f * Time.deltaTime;
                transform.position = posicao;
            }
            else {
                Vector3 posicao = transform.position;
                posicao.x = posicao1;
                transform.position = posicao;
                // Clears the trigger so the slide ends, then wipes the completion flags of all
                // five worlds.
                PlayerPrefs.SetInt("MundoConquistado", 0);
                LimpaLevelsMundo();
            }
        }
        else {
            MundoCompleto();
        }
        // Touch handling in MundoCompleto still runs here, but with no touches it only snaps.
        // Mouse and keys supply the input.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
            VersaoDesktop();
        }
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Moves the slider with the first touch's horizontal drag while that touch is over this
    /// object, then snaps to the nearest world once no touch is down.
    /// </summary>
    public virtual void InputToque()
    {
        foreach (Touch toque in Input.touches) {
                // Each touch casts its own ray, but the movement always uses touch 0's phase and
                // delta.
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
                    Ray ray = Camera.main.ScreenPointToRay(toque.position);
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(ray, out hit)) {
                        if (hit.collider.gameObject == gameObject) {
                            // Inside [-limite, limiteMundo] the move is applied only if the new x
                            // stays inside too; a step that would cross an edge is dropped and x
                            // holds still.
                            if (!(transform.position.x < limite * -1)) {
                                if (!(transform.position.x > limiteMundo)) {
                                    if (!rolaSom.audio.isPlaying) {
                                        rolaSom.audio.Play();
                                    }
                                    // Example: with speed 0.01 on Android, a 30-pixel drag to the
                                    // right moves the slider 0.3 units.
                                    float posTeste = transform.position.x + Input.GetTouch(0).deltaPosition.x * speed;
                                    if (!(posTeste < limite * -1)) {
                                        if (!(posTeste > limiteMundo)) {
                                            Vector3 posicao = transform.position;
                                            posicao.x = posTeste;
                                            transform.position = posicao;
                                        }
                                    }
                                }
                                else {
                                    // Past limiteMundo the slider is pulled back only when it also
                                    // exceeds limite, and then it is set to limite.
                                    if (hit.collider.gameObject == gameObject) {
                                        if (!(transform.position.x >= limite * -1)) {
                                            Vector3 posicao = transform.position;
                                            posicao.x = limite * -1;
                                            transform.position = posicao;
                                        }
                                        else {
                                            if (hit.collider.gameObject == gameObject) {
                                                if (!(transform.position.x <= limite * 1)) {
                                                    Vector3 posicao = transform.position;
                                                    posicao.x = limite * 1;
                                                    transform.position = posicao;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                // Left of -limite the slider is clamped back to -limite.
                                if (hit.collider.gameObject == gameObject) {
                                    if (!(transform.position.x >= limite * -1)) {
                                        Vector3 posicao = transform.position;
                                        posicao.x = limite * -1;
                                        transform.position = posicao;
                                    }
                                    else {
                                        if (hit.collider.gameObject == gameObject) {
                                            if (!(transform.position.x <= limite * 1)) {
                                                Vector3 posicao = transform.position;
                                                posicao.x = limite * 1;
                                                transform.position = posicao;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
        }
        // StatusLevel runs before the snap, so it uses the previous mundoAtual. The next frame
        // without touches shows the markers for the new world.
        if (Input.touchCount == 0) {
            StatusLevel();
            // Snaps to the nearest key position and saves the world. With limite = 2: x < -1.5
            // gives world 1, -1.5 < x < -0.5 gives world 2, up to x > 1.5 giving world 5. An x
            // exactly on a midpoint matches no branch and stays put.
            if (!(transform.position.x >= posicao1 + tolerancia)) {
                Vector3 posicao = transform.position;
                posicao.x = posicao1;
                transform.position = posicao;
                mundoAtual = 1;
                PlayerPrefs.SetInt("Mundo", 1);
            }
            else {
                if (!(transform.position.x <= posicao1 + tolerancia)) {
                    if (!(transform.position.x >= posicao2 + tolerancia)) {
                        Vector3 posicao = transform.position;
                        posicao.x = posicao2;
                        transform.position = posicao;
                        mundoAtual = 2;
                        PlayerPrefs.SetInt("Mundo", 2);
                    }
                    else {
                        if (!(transform.position.x <= posicao2 + tolerancia)) {
                            if (!(transform.position.x >= posicao3 + tolerancia)) {
                                Vector3 posicao = transform.position;
                                posicao.x = posicao3;
                                transform.position = posicao;
                                mundoAtual = 3;
                                PlayerPrefs.SetInt("Mundo", 3);
                            }
                            else {
                                if (!(transform.position.x <= posicao3 + tolerancia)) {
                                    if (!(transform.position.x >= posicao4 + tolerancia)) {
                                        Vector3 posicao = transform.position;
                                        posicao.x = posicao4;
                                        transform.position = posicao;
                                        mundoAtual = 4;
                                        PlayerPrefs.SetInt("Mundo", 4);
                                    }
                                    else {
                                        if (!(transform.position.x <= posicao4 + tolerancia)) {
                                            Vector3 posicao = transform.position;
                                            posicao.x = posicao5;
                                            transform.position = posicao;
                                            mundoAtual = 5;
                                            PlayerPrefs.SetInt("Mundo", 5);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets the y component of each button's local rotation to the x component of Euler(x·360°, 0,
    /// 0), which is sin(x·180°). For example, x = 0.5 gives 1 and x = 0 gives 0, so the buttons
    /// turn as the slider moves.
    /// </summary>
    public virtual void TransfereGiro()
    {
        Quaternion rotacao = botao1.transform.localRotation;
        rotacao.y = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        botao1.transform.localRotation = rotacao;
        rotacao = botao2.transform.localRotation;
        rotacao.y = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        botao2.transform.localRotation = rotacao;
        rotacao = botao3.transform.localRotation;
        rotacao.y = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        botao3.transform.localRotation = rotacao;
        rotacao = botao4.transform.localRotation;
        rotacao.y = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        botao4.transform.localRotation = rotacao;
        rotacao = botao5.transform.localRotation;
        rotacao.y = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        botao5.transform.localRotation = rotacao;
    }

    /// <summary>
    /// Handles a touch that ends over a level button. Tapping the already selected level does
    /// nothing.
    /// </summary>
    public virtual void ClicaLevel(GameObject @object, int fase)
    {
        foreach (Touch toque in Input.touches) {
                if (toque.phase == TouchPhase.Ended) {
                    Ray ray = Camera.main.ScreenPointToRay(toque.position);
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == @object && fase != selectedLevel) {
                        audio.PlayOneShot(cliqueLevel);
                        levelAnterior = selectedLevel;
                        selectedLevel = fase;
                        // Plays the "luz-abertura" clip backwards from its end.
                        luzAbertura.animation["luz-abertura"].time = luzAbertura.animation["luz-abertura"].length;
                        luzAbertura.animation["luz-abertura"].speed = -1;
                        luzAbertura.animation.Play();
                        // Scene names join world and level, so world 2, level 3 loads "M2L3".
                        Application.LoadLevel("M" + mundoAtual + "L" + selectedLevel);
                        // Pushes the chosen button back 0.2 in z, and VoltaBotaoAnterior brings
                        // the previously chosen one forward by the same amount.
                        Vector3 posicao = @object.transform.position;
                        posicao.z = @object.transform.position.z + 0.2f;
                        @object.transform.position = posicao;
                        VoltaBotaoAnterior();
                    }
                }
        }
    }

    /// <summary>
    /// Undoes the +0.2 z offset on the button of levelAnterior. Values outside 1–5 leave every
    /// button as it is.
    /// </summary>
    public virtual void VoltaBotaoAnterior()
    {
        if (levelAnterior == 1) {
            Vector3 posicao = botao1.transform.position;
            posicao.z = botao1.transform.position.z - 0.2f;
            botao1.transform.position = posicao;
        }
        else {
            if (levelAnterior == 2) {
                Vector3 posicao = botao2.transform.position;
                posicao.z = botao2.transform.position.z - 0.2f;
                botao2.transform.position = posicao;
            }
            else {
                if (levelAnterior == 3) {
                    Vector3 posicao = botao3.transform.position;
                    posicao.z = botao3.transform.position.z - 0.2f;
                    botao3.transform.position = posicao;
                }
                else {
                    if (levelAnterior == 4) {
                        Vector3 posicao = botao4.transform.position;
                        posicao.z = botao4.transform.position.z - 0.2f;
                        botao4.transform.position = posicao;
                    }
                    else {
                        if (levelAnterior == 5) {
                            Vector3 posicao = botao5.transform.position;
                            posicao.z = botao5.transform.position.z - 0.2f;
                            botao5.transform.position = posicao;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each level of the current world, a PlayerPrefs value of "completo" (for example "M3L2")
    /// sets its marker 0.22 behind its starting z; any other value restores that z.
    /// </summary>
    public virtual void StatusLevel()
    {
        // Each branch writes an absolute z from the saved start, so the result depends only on the
        // flag and not on earlier calls.
        if (PlayerPrefs.GetString("M" + mundoAtual + "L1") == "completo") {
            Vector3 posicao = select1.transform.localPosition;
            posicao.z = select1pos - 0.22f;
            select1.transform.localPosition = posicao;
        }
        else {
            Vector3 posicao = select1.transform.localPosition;
            posicao.z = select1pos;
            select1.transform.localPosition = posicao;
        }
        if (PlayerPrefs.GetString("M" + mundoAtual + "L2") == "completo") {
            Vector3 posicao = select2.transform.localPosition;
            posicao.z = select2pos - 0.22f;
            select2.transform.localPosition = posicao;
        }
        else {
            Vector3 posicao = select2.transform.localPosition;
            posicao.z = select2pos;
            select2.transform.localPosition = posicao;
        }
        if (PlayerPrefs.GetString("M" + mundoAtual + "L3") == "completo") {
            Vector3 posicao = select3.transform.localPosition;
            posicao.z = select3pos - 0.22f;
            select3.transform.localPosition = posicao;
        }
        else {
            Vector3 posicao = select3.transform.localPosition;
            posicao.z = select3pos;
            select3.transform.localPosition = posicao;
        }
        if (PlayerPrefs.GetString("M" + mundoAtual + "L4") == "completo") {
            Vector3 posicao = select4.transform.localPosition;
            posicao.z = select4pos - 0.22f;
            select4.transform.localPosition = posicao;
        }
        else {
            Vector3 posicao = select4.transform.localPosition;
            posicao.z = select4pos;
            select4.transform.localPosition = posicao;
        }
        if (PlayerPrefs.GetString("M" + mundoAtual + "L5") == "completo") {
            Vector3 posicao = select5.transform.localPosition;
            posicao.z = select5pos - 0.22f;
            select5.transform.localPosition = posicao;
        }
        else {
            Vector3 posicao = select5.transform.localPosition;
            posicao.z = select5pos;
            select5.transform.localPosition = posicao;
        }
    }

    /// <summary>
    /// Puts the slider on the saved world's key position.
    /// </summary>
    public virtual void MundoAtual()
    {
        // With no saved world, it defaults to world 1 and stores it.
        if (!PlayerPrefs.HasKey("Mundo")) {
            Vector3 posicao = transform.position;
            posicao.x = posicao1;
            transform.position = posicao;
            PlayerPrefs.SetInt("Mundo", 1);
            mundoAtual = 1;
        }
        else {
            if (PlayerPrefs.GetInt("Mundo") == 1) {
                Vector3 posicao = transform.position;
                posicao.x = posicao1;
                transform.position = posicao;
                mundoAtual = 1;
            }
            else {
                if (PlayerPrefs.GetInt("Mundo") == 2) {
                    Vector3 posicao = transform.position;
                    posicao.x = posicao2;
                    transform.position = posicao;
                    mundoAtual = 2;
                }
                else {
                    if (PlayerPrefs.GetInt("Mundo") == 3) {
                        Vector3 posicao = transform.position;
                        posicao.x = posicao3;
                        transform.position = posicao;
                        mundoAtual = 3;
                    }
                    else {
                        if (PlayerPrefs.GetInt("Mundo") == 4) {
                            Vector3 posicao = transform.position;
                            posicao.x = posicao4;
                            transform.position = posicao;
                            mundoAtual = 4;
                        }
                        else {
                            if (PlayerPrefs.GetInt("Mundo") == 5) {
                                Vector3 posicao = transform.position;
                                posicao.x = posicao5;
                                transform.position = posicao;
                                mundoAtual = 5;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mouse version of ClicaLevel: acts on the frame the left button is pressed over the given
    /// button, with the same sound, animation, scene load and z offsets.
    /// </summary>
    public virtual void ToquesMouse(GameObject @object, int fase)
    {
        if (Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == @object && fase != selectedLevel) {
                audio.PlayOneShot(cliqueLevel);
                levelAnterior = selectedLevel;
                selectedLevel = fase;
                luzAbertura.animation["luz-abertura"].time = luzAbertura.animation["luz-abertura"].length;
                luzAbertura.animation["luz-abertura"].speed = -1;
                luzAbertura.animation.Play();
                Application.LoadLevel("M" + mundoAtual + "L" + selectedLevel);
                Vector3 posicao = @object.transform.position;
                posicao.z = @object.transform.position.z + 0.2f;
                @object.transform.position = posicao;
                VoltaBotaoAnterior();
            }
        }
    }

    /// <summary>
    /// Holding 1–5 jumps the slider to that world's key position; with several held, the lowest
    /// number wins. mundoAtual and "Mundo" are set later by InputToque's snap.
    /// </summary>
    public virtual void ToquesTeclado()
    {
        if (Input.GetKey("1")) {
            Vector3 posicao = transform.position;
            posicao.x = posicao1;
            transform.position = posicao;
        }
        else {
            if (Input.GetKey("2")) {
                Vector3 posicao = transform.position;
                posicao.x = posicao2;
                transform.position = posicao;
            }
            else {
                if (Input.GetKey("3")) {
                    Vector3 posicao = transform.position;
                    posicao.x = posicao3;
                    transform.position = posicao;
                }
                else {
                    if (Input.GetKey("4")) {
                        Vector3 posicao = transform.position;
                        posicao.x = posicao4;
                        transform.position = posicao;
                    }
                    else {
                        if (Input.GetKey("5")) {
                            Vector3 posicao = transform.position;
                            posicao.x = posicao5;
                            transform.position = posicao;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks all five buttons for a click, then the number keys.
    /// </summary>
    public virtual void VersaoDesktop()
    {
        ToquesMouse(botao1, 1);
        ToquesMouse(botao2, 2);
        ToquesMouse(botao3, 3);
        ToquesMouse(botao4, 4);
        ToquesMouse(botao5, 5);
        ToquesTeclado();
    }

    /// <summary>
    /// Per-platform drag sensitivity: 0.01 on Android and 0.002 on iPhone.
    /// </summary>
    public virtual void AjusteTouch()
    {
        if (Application.platform == RuntimePlatform.Android) {
            speed = 0.01f;
        }
        else {
            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                speed = 0.002f;
            }
        }
    }

    /// <summary>
    /// Derives the key positions from limite and records each marker's starting z. It needs limite
    /// set and select1–select5 assigned.
    /// </summary>
    public virtual void PosicoesChaves()
    {
        posicao1 = limite * -1;
        posicao2 = limite * -0.5f;
        posicao3 = 0;
        posicao4 = limite * 0.5f;
        posicao5 = limite;
        // With limite = 2, tolerancia is 0.5, exactly half the 1.0 spacing between key positions.
        tolerancia = limite * 0.25f;
        // These z values are the baselines that StatusLevel offsets from.
        select1pos = select1.transform.localPosition.z;
        select2pos = select2.transform.localPosition.z;
        select3pos = select3.transform.localPosition.z;
        select4pos = select4.transform.localPosition.z;
        select5pos = select5.transform.localPosition.z;
    }

    /// <summary>
    /// Picks the furthest world the drag may reach and moves botaoLock onto that key position.
    /// </summary>
    public virtual void BloqueioMundos()
    {
        // A positive "fechou" unlocks all five worlds.
        if (PlayerPrefs.GetInt("fechou") > 0) {
            limiteMundo = posicao5;
            TravaMundos(posicao5);
        }
        else {
            // "MundoConquistado" N opens up to world N+1, so 1 gives posicao2 and 4 gives
            // posicao5. Any other stored value leaves limiteMundo and the lock where they were.
            if (PlayerPrefs.HasKey("MundoConquistado")) {
                if (PlayerPrefs.GetInt("MundoConquistado") == 1) {
                    limiteMundo = posicao2;
                    TravaMundos(posicao2);
                }
                else {
                    if (PlayerPrefs.GetInt("MundoConquistado") == 2) {
                        limiteMundo = posicao3;
                        TravaMundos(posicao3);
                    }
                    else {
                        if (PlayerPrefs.GetInt("MundoConquistado") == 3) {
                            limiteMundo = posicao4;
                            TravaMundos(posicao4);
                        }
                        else {
                            if (PlayerPrefs.GetInt("MundoConquistado") == 4) {
                                limiteMundo = posicao5;
                                TravaMundos(posicao5);
                            }
                        }
                    }
                }
            }
            else {
                // With no conquest saved, only world 1 is reachable.
                limiteMundo = posicao1;
                TravaMundos(posicao1);
            }
        }
    }

    /// <summary>
    /// Moves only the lock object's x, keeping its y and z.
    /// </summary>
    public virtual void TravaMundos(float x)
    {
        Vector3 posicao = botaoLock.transform.position;
        posicao.x = x;
        botaoLock.transform.position = posicao;
    }

    /// <summary>
    /// While "jogando" is "mundoComplete" it plays a scripted transition; otherwise it runs normal
    /// touch input, level taps and locking.
    /// </summary>
    public virtual void MundoCompleto()
    {
        if (PlayerPrefs.GetString("jogando") == "mundoComplete") {
            // On world 5 there is nothing to the right: the clip runs at 10x until its time passes
            // twice its length, then it is frozen and normal play resumes.
            if (PlayerPrefs.GetInt("Mundo") == 5) {
                luzAbertura.animation["luz-abertura"].speed = 10;
                // The time limit is twice the clip length, so at speed 10 the clip's time passes
                // through its whole length twice before it is stopped.
                if (!(luzAbertura.animation["luz-abertura"].time <= luzAbertura.animation["luz-abertura"].length * 2)) {
                    PlayerPrefs.SetString("jogando", "start");
                    luzAbertura.animation["luz-abertura"].speed = 0;
                }
            }
            else {
                // First frame of the transition: fixes the target and speeds the clip up. Later
                // frames move toward that target.
                if (!girando) {
                    // Two tolerancias make one key step. For example, with limite = 2, starting at
                    // world 2 (x = -1) the target is 0, which is world 3.
                    posParcial = transform.position.x + tolerancia * 2;
                    girando = true;
                    luzAbertura.animation["luz-abertura"].speed = 10;
                }
                else {
                    if (!(transform.position.x >= posParcial)) {
                        Vector3 posicao = transform.position;
                        // Moves right at 1 unit per second until it passes posParcial, then snaps
                        // onto it exactly.
                        posicao.x = transform.position.x + Time.deltaTime;
                        transform.position = posicao;
                        // Until "fechou" is set, the lock rides along with the slider, showing the
                        // newly opened world.
                        if (PlayerPrefs.GetInt("fechou") == 0) {
                            posicao = botaoLock.transform.position;
                            posicao.x = transform.position.x;
                            botaoLock.transform.position = posicao;
                        }
                    }
                    else {
                        Vector3 posicao = transform.position;
                        posicao.x = posParcial;
                        transform.position = posicao;
                        // Ending the transition returns "jogando" to "start", so the next frame
                        // takes the normal input path.
                        PlayerPrefs.SetString("jogando", "start");
                        luzAbertura.animation["luz-abertura"].speed = 0;
                    }
                }
            }
        }
        else {
            // Drag and snap come first, so the taps act on a mundoAtual already updated this
            // frame, except in the frame where no touch is down yet.
            InputToque();
            ClicaLevel(botao1, 1);
            ClicaLevel(botao2, 2);
            ClicaLevel(botao3, 3);
            ClicaLevel(botao4, 4);
            ClicaLevel(botao5, 5);
            BloqueioMundos();
            // Written every frame on this path, which keeps "jogando" at "start" until something
            // else sets "mundoComplete".
            PlayerPrefs.SetString("jogando", "start");
        }
    }

    /// <summary>
    /// Empties the five level flags of world mundoX so that none of them reads as "completo", and
    /// sets "Mundo{X}Sit" to 0.
    /// </summary>
    public virtual void LimpaLevelsCompletos(int mundoX)
    {
        PlayerPrefs.SetString("M" + mundoX + "L1", string.Empty);
        PlayerPrefs.SetString("M" + mundoX + "L2", string.Empty);
        PlayerPrefs.SetString("M" + mundoX + "L3", string.Empty);
        PlayerPrefs.SetString("M" + mundoX + "L4", string.Empty);
        PlayerPrefs.SetString("M" + mundoX + "L5", string.Empty);
        // For example, mundoX = 3 resets "Mundo3Sit".
        PlayerPrefs.SetInt("Mundo" + mundoX + "Sit", 0);
    }

    /// <summary>
    /// Clears the progress of worlds 1 through 5, used once the reset slide ends.
    /// </summary>
    public virtual void LimpaLevelsMundo()
    {
        LimpaLevelsCompletos(1);
        LimpaLevelsCompletos(2);
        LimpaLevelsCompletos(3);
        LimpaLevelsCompletos(4);
        LimpaLevelsCompletos(5);
    }
}
