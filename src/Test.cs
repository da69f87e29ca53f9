using UnityEngine;

public class Test : MonoBehaviour
{
    //Base de la policia
    public GameObject Base;
    // Esto son los carros de policia
    public GameObject[] PoliceCars;

    //Punto central que representa a la base de la policia.
    Vector3 baseCenterPos;

    public float radiusX;

    public float radiusY;
    public bool isCircular;

    //posicion que sigue cada carro
    Vector3 pointPos;

    public bool vertical = true;

    public int numPoints = 20;

    //Punto de la base de la policia
    public Vector3 centerPos = new Vector3(0f, 2f, 0f);
    
    void Start()
    {
        // Posicion de la base
        baseCenterPos = Base.transform.position + new Vector3 (0f, Base.transform.localScale.y, 0f);
        // Obtener el tamaño del vector PoliceCars
        numPoints = PoliceCars.Length;

        // El radio Y es igual al radio X, esto es si isCircular es 1
        if(isCircular) radiusY = radiusX;

        for (int j=0;j<numPoints;j++)
        {
            // Integer division centres the index. With 4 cars the multiples are -0.5, -0.25, 0 and
            // 0.25, giving angles pi, pi/2, 0 and -pi/2, evenly spaced.
            float angleMultiple = (j - (numPoints/2)) * 1f / numPoints; // Variable para separar un carro de otro en el mapa.
            float angle = - angleMultiple * Mathf.PI * 2;
            //Obtener el radio en el plano X
            Debug.Log("angle: " + angle);
            float xPos = Mathf.Sin(angle) * radiusX;
            // Obtener el radio en el plano Y
            float yPos = Mathf.Cos(angle) * radiusY;

            if(vertical) 
            {
                pointPos = new Vector3(xPos, yPos) + baseCenterPos;
            }
            else if (!vertical)
            {
                pointPos = new Vector3(xPos, 0, yPos) + baseCenterPos;
            }

            // Asignar la posicion al carro de policia, tomando la posicion en el mundo
            PoliceCars[j].transform.position = pointPos;
            // Obtener el angulo entre el vector pointPos y la posicion opuesta de la base relativa a los radios.
            PoliceCars[j].transform.LookAt(pointPos * 2 - (Base.transform.position + new Vector3 (0f, Base.transform.localScale.y, 0f)));
        }
    }
}
