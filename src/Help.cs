using UnityEngine;

//
//	ヘルプクラス
//
public class Help : MonoBehaviour
{
}
