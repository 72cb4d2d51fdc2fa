using UnityEngine;

public class Spawner : MonoBehaviour 
{
    public 
        GameObject[] cars;

    void Start()//отключение всех кроме той, что надета на нашу машинку 
    {
		SetCar ();
     }
	public void SetCar()
	{
		for (int i = 0; i < cars.Length; i++) {
			cars [i].SetActive (false);
		}
		// The saved index must lie inside cars; an unset key reads 0, picking the first car.
		cars[PlayerPrefs.GetInt("Cars")].SetActive(true); 
		// In the first scene of the build order the camera is not pointed at the car.
		if(Application.loadedLevel != 0)
			Camera.main.GetComponent<SmoothCamera>().target = cars[PlayerPrefs.GetInt("Cars")].transform;
	}

    public void Go (){//кнопка старта
        Cars.GameStart = true;
        Cars.go = true;

    }
    public void Stop (){//кнопка стопа

        Cars.go = false; 
    }
}
