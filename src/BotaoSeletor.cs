using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BotaoSeletor : MonoBehaviour
{
    private float speed;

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

    private float select1pos;

    private float select2pos;

    private float select3pos;

    private float select4pos;

    private float select5pos;

    private int selectedLevel;

    private int levelAnterior;

    private int mundoAtual;

    private float posicao1;

    private float posicao2;

    private float posicao3;

    private float posicao4;

    private float posicao5;

    private float tolerancia;

    public bool girando;

    public float posParcial;

    public AudioClip cliqueLevel;

    public AudioClip cliquePlay;

    public GameObject rolaSom;

    public GameObject luzAbertura;

    private bool ligaJanela = false;

    public Texture2D quadrado;

    private float limiteMundo;

    public GameObject botaoLock;

    public virtual void Start()
    {
        AjusteTouch();
        PosicoesChaves();
        MundoAtual();
    }

    public virtual void Update()
    {
        TransfereGiro();
        if (PlayerPrefs.GetInt("MundoConquistado") == 5) {
            if (!(transform.position.x <= posicao1)) {
                float temp_float = transform.position.x - 0.1f * Time.deltaTime;
                Vector3 temp_Vector3 = transform.position;
                temp_Vector3.x = temp_float;
                transform.position = temp_Vector3;
            }
            else {
                float temp_float_0 = posicao1;
                Vector3 temp_Vector3_0 = transform.position;
                temp_Vector3_0.x = temp_float_0;
                transform.position = temp_Vector3_0;
                PlayerPrefs.SetInt("MundoConquistado", 0);
                LimpaLevelsMundo();
            }
        }
        else {
            MundoCompleto();
        }
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) {
            VersaoDesktop();
        }
    }

    public virtual void OnGUI()
    {
    }

    public virtual void InputToque()
    {
        int temp_int = 0;
        Touch[] temp_array = Input.touches;
        int temp_int_0 = temp_array.Length;
        do  {
            if (temp_int < temp_int_0) {
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved) {
                    Ray ray = Camera.main.ScreenPointToRay(temp_array[temp_int].position);
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(ray, out hit)) {
                        if (hit.collider.gameObject == gameObject) {
                            if (!(transform.position.x < limite * -1)) {
                                if (!(transform.position.x > limiteMundo)) {
                                    if (!rolaSom.audio.isPlaying) {
                                        rolaSom.audio.Play();
                                    }
                                    Vector2 temp_Vector2 = Input.GetTouch(0).deltaPosition;
                                    float posTeste = transform.position.x + temp_Vector2.x * speed;
                                    if (!(posTeste < limite * -1)) {
                                        if (!(posTeste > limiteMundo)) {
                                            float temp_float = posTeste;
                                            Vector3 temp_Vector3 = transform.position;
                                            temp_Vector3.x = temp_float;
                                            transform.position = temp_Vector3;
                                        }
                                    }
                                }
                                else {
                                    if (hit.collider.gameObject == gameObject) {
                                        if (!(transform.position.x >= limite * -1)) {
                                            float temp_float_0 = limite * -1;
                                            Vector3 temp_Vector3_0 = transform.position;
                                            temp_Vector3_0.x = temp_float_0;
                                            transform.position = temp_Vector3_0;
                                        }
                                        else {
                                            if (hit.collider.gameObject == gameObject) {
                                                if (!(transform.position.x <= limite * 1)) {
                                                    float temp_float_1 = limite * 1;
                                                    Vector3 temp_Vector3_1 = transform.position;
                                                    temp_Vector3_1.x = temp_float_1;
                                                    transform.position = temp_Vector3_1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else {
                                if (hit.collider.gameObject == gameObject) {
                                    if (!(transform.position.x >= limite * -1)) {
                                        float temp_float_2 = limite * -1;
                                        Vector3 temp_Vector3_2 = transform.position;
                                        temp_Vector3_2.x = temp_float_2;
                                        transform.position = temp_Vector3_2;
                                    }
                                    else {
                                        if (hit.collider.gameObject == gameObject) {
                                            if (!(transform.position.x <= limite * 1)) {
                                                float temp_float_3 = limite * 1;
                                                Vector3 temp_Vector3_3 = transform.position;
                                                temp_Vector3_3.x = temp_float_3;
                                                transform.position = temp_Vector3_3;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                temp_int++;
                continue;
            }
            break;
        } while(true);
        if (Input.touchCount == 0) {
            StatusLevel();
            if (!(transform.position.x >= posicao1 + tolerancia)) {
                float temp_float_4 = posicao1;
                Vector3 temp_Vector3_4 = transform.position;
                temp_Vector3_4.x = temp_float_4;
                transform.position = temp_Vector3_4;
                mundoAtual = 1;
                PlayerPrefs.SetInt("Mundo", 1);
            }
            else {
                if (!(transform.position.x <= posicao1 + tolerancia)) {
                    if (!(transform.position.x >= posicao2 + tolerancia)) {
                        float temp_float_5 = posicao2;
                        Vector3 temp_Vector3_5 = transform.position;
                        temp_Vector3_5.x = temp_float_5;
                        transform.position = temp_Vector3_5;
                        mundoAtual = 2;
                        PlayerPrefs.SetInt("Mundo", 2);
                    }
                    else {
                        if (!(transform.position.x <= posicao2 + tolerancia)) {
                            if (!(transform.position.x >= posicao3 + tolerancia)) {
                                float temp_float_6 = posicao3;
                                Vector3 temp_Vector3_6 = transform.position;
                                temp_Vector3_6.x = temp_float_6;
                                transform.position = temp_Vector3_6;
                                mundoAtual = 3;
                                PlayerPrefs.SetInt("Mundo", 3);
                            }
                            else {
                                if (!(transform.position.x <= posicao3 + tolerancia)) {
                                    if (!(transform.position.x >= posicao4 + tolerancia)) {
                                        float temp_float_7 = posicao4;
                                        Vector3 temp_Vector3_7 = transform.position;
                                        temp_Vector3_7.x = temp_float_7;
                                        transform.position = temp_Vector3_7;
                                        mundoAtual = 4;
                                        PlayerPrefs.SetInt("Mundo", 4);
                                    }
                                    else {
                                        if (!(transform.position.x <= posicao4 + tolerancia)) {
                                            float temp_float_8 = posicao5;
                                            Vector3 temp_Vector3_8 = transform.position;
                                            temp_Vector3_8.x = temp_float_8;
                                            transform.position = temp_Vector3_8;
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

    public virtual void TransfereGiro()
    {
        float temp_float = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        Quaternion temp_Quaternion = botao1.transform.localRotation;
        temp_Quaternion.y = temp_float;
        botao1.transform.localRotation = temp_Quaternion;
        float temp_float_0 = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        Quaternion temp_Quaternion_0 = botao2.transform.localRotation;
        temp_Quaternion_0.y = temp_float_0;
        botao2.transform.localRotation = temp_Quaternion_0;
        float temp_float_1 = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        Quaternion temp_Quaternion_1 = botao3.transform.localRotation;
        temp_Quaternion_1.y = temp_float_1;
        botao3.transform.localRotation = temp_Quaternion_1;
        float temp_float_2 = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        Quaternion temp_Quaternion_2 = botao4.transform.localRotation;
        temp_Quaternion_2.y = temp_float_2;
        botao4.transform.localRotation = temp_Quaternion_2;
        float temp_float_3 = Quaternion.Euler(transform.position.x * 360, 0, 0).x;
        Quaternion temp_Quaternion_3 = botao5.transform.localRotation;
        temp_Quaternion_3.y = temp_float_3;
        botao5.transform.localRotation = temp_Quaternion_3;
    }

    public virtual void ClicaLevel(GameObject @object, int fase)
    {
        int temp_int = 0;
        Touch[] temp_array = Input.touches;
        int temp_int_0 = temp_array.Length;
        do  {
            if (temp_int < temp_int_0) {
                if (temp_array[temp_int].phase == TouchPhase.Ended) {
                    Ray ray = Camera.main.ScreenPointToRay(temp_array[temp_int].position);
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == @object && fase != selectedLevel) {
                        audio.PlayOneShot(cliqueLevel);
                        selectedLevel = fase;
                        luzAbertura.animation["luz-abertura"].time = luzAbertura.animation["luz-abertura"].length;
                        luzAbertura.animation["luz-abertura"].speed = -1;
                        luzAbertura.animation.Play();
                        Application.LoadLevel(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L"), selectedLevel.ToString()));
                        float temp_float = @object.transform.position.z + 0.2f;
                        Vector3 temp_Vector3 = @object.transform.position;
                        temp_Vector3.z = temp_float;
                        @object.transform.position = temp_Vector3;
                        VoltaBotaoAnterior();
                    }
                }
                temp_int++;
                continue;
            }
            break;
        } while(true);
    }

    public virtual void VoltaBotaoAnterior()
    {
        if (levelAnterior == 1) {
            float temp_float = botao1.transform.position.z - 0.2f;
            Vector3 temp_Vector3 = botao1.transform.position;
            temp_Vector3.z = temp_float;
            botao1.transform.position = temp_Vector3;
        }
        else {
            if (levelAnterior == 2) {
                float temp_float_0 = botao2.transform.position.z - 0.2f;
                Vector3 temp_Vector3_0 = botao2.transform.position;
                temp_Vector3_0.z = temp_float_0;
                botao2.transform.position = temp_Vector3_0;
            }
            else {
                if (levelAnterior == 3) {
                    float temp_float_1 = botao3.transform.position.z - 0.2f;
                    Vector3 temp_Vector3_1 = botao3.transform.position;
                    temp_Vector3_1.z = temp_float_1;
                    botao3.transform.position = temp_Vector3_1;
                }
                else {
                    if (levelAnterior == 4) {
                        float temp_float_2 = botao4.transform.position.z - 0.2f;
                        Vector3 temp_Vector3_2 = botao4.transform.position;
                        temp_Vector3_2.z = temp_float_2;
                        botao4.transform.position = temp_Vector3_2;
                    }
                    else {
                        if (levelAnterior == 5) {
                            float temp_float_3 = botao5.transform.position.z - 0.2f;
                            Vector3 temp_Vector3_3 = botao5.transform.position;
                            temp_Vector3_3.z = temp_float_3;
                            botao5.transform.position = temp_Vector3_3;
                        }
                    }
                }
            }
        }
    }

    public virtual void StatusLevel()
    {
        if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L1")) == "completo") {
            float temp_float = select1pos - 0.22f;
            Vector3 temp_Vector3 = select1.transform.localPosition;
            temp_Vector3.z = temp_float;
            select1.transform.localPosition = temp_Vector3;
        }
        else {
            float temp_float_0 = select1pos;
            Vector3 temp_Vector3_0 = select1.transform.localPosition;
            temp_Vector3_0.z = temp_float_0;
            select1.transform.localPosition = temp_Vector3_0;
        }
        if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L2")) == "completo") {
            float temp_float_1 = select2pos - 0.22f;
            Vector3 temp_Vector3_1 = select2.transform.localPosition;
            temp_Vector3_1.z = temp_float_1;
            select2.transform.localPosition = temp_Vector3_1;
        }
        else {
            float temp_float_2 = select2pos;
            Vector3 temp_Vector3_2 = select2.transform.localPosition;
            temp_Vector3_2.z = temp_float_2;
            select2.transform.localPosition = temp_Vector3_2;
        }
        if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L3")) == "completo") {
            float temp_float_3 = select3pos - 0.22f;
            Vector3 temp_Vector3_3 = select3.transform.localPosition;
            temp_Vector3_3.z = temp_float_3;
            select3.transform.localPosition = temp_Vector3_3;
        }
        else {
            float temp_float_4 = select3pos;
            Vector3 temp_Vector3_4 = select3.transform.localPosition;
            temp_Vector3_4.z = temp_float_4;
            select3.transform.localPosition = temp_Vector3_4;
        }
        if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L4")) == "completo") {
            float temp_float_5 = select4pos - 0.22f;
            Vector3 temp_Vector3_5 = select4.transform.localPosition;
            temp_Vector3_5.z = temp_float_5;
            select4.transform.localPosition = temp_Vector3_5;
        }
        else {
            float temp_float_6 = select4pos;
            Vector3 temp_Vector3_6 = select4.transform.localPosition;
            temp_Vector3_6.z = temp_float_6;
            select4.transform.localPosition = temp_Vector3_6;
        }
        if (PlayerPrefs.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L5")) == "completo") {
            float temp_float_7 = select5pos - 0.22f;
            Vector3 temp_Vector3_7 = select5.transform.localPosition;
            temp_Vector3_7.z = temp_float_7;
            select5.transform.localPosition = temp_Vector3_7;
        }
        else {
            float temp_float_8 = select5pos;
            Vector3 temp_Vector3_8 = select5.transform.localPosition;
            temp_Vector3_8.z = temp_float_8;
            select5.transform.localPosition = temp_Vector3_8;
        }
    }

    public virtual void MundoAtual()
    {
        if (!PlayerPrefs.HasKey("Mundo")) {
            float temp_float = posicao1;
            Vector3 temp_Vector3 = transform.position;
            temp_Vector3.x = temp_float;
            transform.position = temp_Vector3;
            PlayerPrefs.SetInt("Mundo", 1);
            mundoAtual = 1;
        }
        else {
            if (PlayerPrefs.GetInt("Mundo") == 1) {
                float temp_float_0 = posicao1;
                Vector3 temp_Vector3_0 = transform.position;
                temp_Vector3_0.x = temp_float_0;
                transform.position = temp_Vector3_0;
                mundoAtual = 1;
            }
            else {
                if (PlayerPrefs.GetInt("Mundo") == 2) {
                    float temp_float_1 = posicao2;
                    Vector3 temp_Vector3_1 = transform.position;
                    temp_Vector3_1.x = temp_float_1;
                    transform.position = temp_Vector3_1;
                    mundoAtual = 2;
                }
                else {
                    if (PlayerPrefs.GetInt("Mundo") == 3) {
                        float temp_float_2 = posicao3;
                        Vector3 temp_Vector3_2 = transform.position;
                        temp_Vector3_2.x = temp_float_2;
                        transform.position = temp_Vector3_2;
                        mundoAtual = 3;
                    }
                    else {
                        if (PlayerPrefs.GetInt("Mundo") == 4) {
                            float temp_float_3 = posicao4;
                            Vector3 temp_Vector3_3 = transform.position;
                            temp_Vector3_3.x = temp_float_3;
                            transform.position = temp_Vector3_3;
                            mundoAtual = 4;
                        }
                        else {
                            if (PlayerPrefs.GetInt("Mundo") == 5) {
                                float temp_float_4 = posicao5;
                                Vector3 temp_Vector3_4 = transform.position;
                                temp_Vector3_4.x = temp_float_4;
                                transform.position = temp_Vector3_4;
                                mundoAtual = 5;
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void ToquesMouse(GameObject @object, int fase)
    {
        if (Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit) && hit.collider.gameObject == @object && fase != selectedLevel) {
                audio.PlayOneShot(cliqueLevel);
                selectedLevel = fase;
                luzAbertura.animation["luz-abertura"].time = luzAbertura.animation["luz-abertura"].length;
                luzAbertura.animation["luz-abertura"].speed = -1;
                luzAbertura.animation.Play();
                Application.LoadLevel(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoAtual.ToString()), "L"), selectedLevel.ToString()));
                float temp_float = @object.transform.position.z + 0.2f;
                Vector3 temp_Vector3 = @object.transform.position;
                temp_Vector3.z = temp_float;
                @object.transform.position = temp_Vector3;
                VoltaBotaoAnterior();
            }
        }
    }

    public virtual void ToquesTeclado()
    {
        if (Input.GetKey("1")) {
            float temp_float = posicao1;
            Vector3 temp_Vector3 = transform.position;
            temp_Vector3.x = temp_float;
            transform.position = temp_Vector3;
        }
        else {
            if (Input.GetKey("2")) {
                float temp_float_0 = posicao2;
                Vector3 temp_Vector3_0 = transform.position;
                temp_Vector3_0.x = temp_float_0;
                transform.position = temp_Vector3_0;
            }
            else {
                if (Input.GetKey("3")) {
                    float temp_float_1 = posicao3;
                    Vector3 temp_Vector3_1 = transform.position;
                    temp_Vector3_1.x = temp_float_1;
                    transform.position = temp_Vector3_1;
                }
                else {
                    if (Input.GetKey("4")) {
                        float temp_float_2 = posicao4;
                        Vector3 temp_Vector3_2 = transform.position;
                        temp_Vector3_2.x = temp_float_2;
                        transform.position = temp_Vector3_2;
                    }
                    else {
                        if (Input.GetKey("5")) {
                            float temp_float_3 = posicao5;
                            Vector3 temp_Vector3_3 = transform.position;
                            temp_Vector3_3.x = temp_float_3;
                            transform.position = temp_Vector3_3;
                        }
                    }
                }
            }
        }
    }

    public virtual void VersaoDesktop()
    {
        ToquesMouse(botao1, 1);
        ToquesMouse(botao2, 2);
        ToquesMouse(botao3, 3);
        ToquesMouse(botao4, 4);
        ToquesMouse(botao5, 5);
        ToquesTeclado();
    }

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

    public virtual void PosicoesChaves()
    {
        posicao1 = limite * -1;
        posicao2 = limite * -0.5f;
        posicao3 = 0;
        posicao4 = limite * 0.5f;
        posicao5 = limite;
        tolerancia = limite * 0.25f;
        select1pos = select1.transform.localPosition.z;
        select2pos = select2.transform.localPosition.z;
        select3pos = select3.transform.localPosition.z;
        select4pos = select4.transform.localPosition.z;
        select5pos = select5.transform.localPosition.z;
    }

    public virtual void BloqueioMundos()
    {
        if (PlayerPrefs.GetInt("fechou") > 0) {
            limiteMundo = posicao5;
            TravaMundos(posicao5);
        }
        else {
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
                limiteMundo = posicao1;
                TravaMundos(posicao1);
            }
        }
    }

    public virtual void TravaMundos(float x)
    {
        float temp_float = x;
        Vector3 temp_Vector3 = botaoLock.transform.position;
        temp_Vector3.x = temp_float;
        botaoLock.transform.position = temp_Vector3;
    }

    public virtual void MundoCompleto()
    {
        if (PlayerPrefs.GetString("jogando") == "mundoComplete") {
            if (PlayerPrefs.GetInt("Mundo") == 5) {
                luzAbertura.animation["luz-abertura"].speed = 10;
                if (!(luzAbertura.animation["luz-abertura"].time <= luzAbertura.animation["luz-abertura"].length * 2)) {
                    PlayerPrefs.SetString("jogando", "start");
                    luzAbertura.animation["luz-abertura"].speed = 0;
                }
            }
            else {
                if (!girando) {
                    posParcial = transform.position.x + tolerancia * 2;
                    girando = true;
                    luzAbertura.animation["luz-abertura"].speed = 10;
                }
                else {
                    if (!(transform.position.x >= posParcial)) {
                        float temp_float = transform.position.x + Time.deltaTime;
                        Vector3 temp_Vector3 = transform.position;
                        temp_Vector3.x = temp_float;
                        transform.position = temp_Vector3;
                        if (PlayerPrefs.GetInt("fechou") == 0) {
                            float temp_float_0 = transform.position.x;
                            Vector3 temp_Vector3_0 = botaoLock.transform.position;
                            temp_Vector3_0.x = temp_float_0;
                            botaoLock.transform.position = temp_Vector3_0;
                        }
                    }
                    else {
                        float temp_float_1 = posParcial;
                        Vector3 temp_Vector3_1 = transform.position;
                        temp_Vector3_1.x = temp_float_1;
                        transform.position = temp_Vector3_1;
                        PlayerPrefs.SetString("jogando", "start");
                        luzAbertura.animation["luz-abertura"].speed = 0;
                    }
                }
            }
        }
        else {
            InputToque();
            ClicaLevel(botao1, 1);
            ClicaLevel(botao2, 2);
            ClicaLevel(botao3, 3);
            ClicaLevel(botao4, 4);
            ClicaLevel(botao5, 5);
            BloqueioMundos();
            PlayerPrefs.SetString("jogando", "start");
        }
    }

    public virtual void LimpaLevelsCompletos(int mundoX)
    {
        PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoX), "L"), 1), string.Empty);
        PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoX), "L"), 2), string.Empty);
        PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoX), "L"), 3), string.Empty);
        PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoX), "L"), 4), string.Empty);
        PlayerPrefs.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("M", mundoX), "L"), 5), string.Empty);
        PlayerPrefs.SetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Mundo", mundoX), "Sit"), 0);
    }

    public virtual void LimpaLevelsMundo()
    {
        LimpaLevelsCompletos(1);
        LimpaLevelsCompletos(2);
        LimpaLevelsCompletos(3);
        LimpaLevelsCompletos(4);
        LimpaLevelsCompletos(5);
    }

    public virtual void Main()
    {
    }
}
