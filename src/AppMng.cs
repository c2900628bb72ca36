using UnityEngine;

//
//	アプリ管理クラス
//
public class AppMng : MonoBehaviour
{
}
