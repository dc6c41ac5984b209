using UnityEngine;

public class    PerformanceCamera   :   MonoBehaviour
{
    public  bool    m_Editor_UsePerformanceCaemra       =   true;
    public  bool    m_Android_UsePerformanceCaemra      =   true;
    public  bool    m_IPhone_UsePerformanceCaemra       =   true;

    // Use this for initialization
    void Start () {
#if UNITY_EDITOR
        GetComponent<FPSGraphC>().enabled   =   m_Editor_UsePerformanceCaemra;
#else
    #if UNITY_ANDROID
        GetComponent<FPSGraphC>().enabled   =   m_Android_UsePerformanceCaemra;
    #else
        GetComponent<FPSGraphC>().enabled   =   m_IPhone_UsePerformanceCaemra;
    #endif
#endif
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    //-----------------------------------------------------------
    //  Function
    //-----------------------------------------------------------
    public  void    UsePerformanceCaemra( bool usePerformanceCamera )
    {
        GetComponent<FPSGraphC>().enabled   =   usePerformanceCamera;
    }
}
