using UnityEngine;

//
//	キャラ制御クラス
//
public class CharaCtrl : MonoBehaviour
{
}
