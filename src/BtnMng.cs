using UnityEngine;

//
//	ボタン管理クラス
//
public class BtnMng : MonoBehaviour
{
}
