using UnityEngine.SceneManagement;
using UnityEngine;

public class Siren : MonoBehaviour
{
    //Variable que sirve para obtener el tiempo de la sirena
    public float SirenTime = 1f;
    
    //Variable para el GameController
    GameObject GameController;

    //Variable para encender y desactivar la luz de la sirena
    GameObject SirenLightBlue;

    //Variable para encender y desactivar la luz de la sirena
    GameObject SirenLightRed;

    //Variable para prender la sirena.
    bool SirenState;

    //Varibale que sirve para el cambio de color entre luz de la sirena.
    bool SirenStateToggle;

    //Obtener el tiempo desde que comienza hasta que termina la sirena
    private float SirenElapsedTime;

    //Script para colocar la imagen de la sirena en pantalla.
    GameUi GameUiScript;

    /// <summary>
    /// This needs an object tagged GameController that has a GameUi, and children named exactly
    /// Light_Point_Blue and Light_Point_Red; otherwise these lookups throw.
    /// </summary>
    void Awake()
    {
        GameController = GameObject.FindGameObjectWithTag(Tags.gameController);
        SirenLightBlue = transform.Find("Light_Point_Blue").gameObject;
        SirenLightRed = transform.Find("Light_Point_Red").gameObject;
        GameUiScript = GameController.GetComponent<GameUi>();
    }

    void Update()
    {
        if(SirenState)
        {
            ChangeSiren();

            if(SirenStateToggle)
            {
                SirenLightBlue.SetActive(true);
                SirenLightRed.SetActive(false);
            }
            else
            {
                SirenLightBlue.SetActive(false);
                SirenLightRed.SetActive(true);
            }
        }
        else
        {
            // With the siren off, both lights are forced off every frame.
            SirenLightBlue.SetActive(false);
            SirenLightRed.SetActive(false);
        }

    }

    // Funcion para encender y apagar la sirena, cuando se necesite
    public void FncSirenState(bool sirenState)
    {
        // This needs an AudioSource on the same object. The toggle is not reset, so the lights
        // resume on the colour that was shown last.
        SirenState = sirenState;

        // Si sirenState es verdadero, entonces comienza a sonar el audio de la sirena,
        // y se empieza a ver el objeto en pantalla.
        if(SirenState)
        {
            gameObject.GetComponent<AudioSource>().Play();
            GameUiScript.FncSirenState(SirenState);
        }
        else
        {
            gameObject.GetComponent<AudioSource>().Stop();
            GameUiScript.FncSirenState(SirenState);
        }
    }

    void ChangeSiren()
    {
        // Aqui se esta llevando el tiempo de la sirena.
        SirenElapsedTime += Time.deltaTime;

        // Si el tiempo es superior a la variable SirenTime, solo es porque, se tiene
        // que colocar a 0 la variable de SirenElapsedTime
        if(SirenElapsedTime > SirenTime)
        {
            // The time past SirenTime is dropped, so each colour lasts SirenTime plus up to one
            // frame. With 1 s, blue and red alternate about every second.
            SirenElapsedTime = 0;

            // Al cambiar el valor de SirenStateToggle, el modulo SirenLightBlue y SirenLightRed
            // se van a encender o apagar segun lo establecido en el update.
            SirenStateToggle = !SirenStateToggle;
        }
    }
}
