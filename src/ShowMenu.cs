using UnityEngine;

public class ShowMenu : MonoBehaviour
{
    public GameObject show_menu;//보여줄 메뉴

    /// <summary>
    /// Only shows the menu; hiding it is left to other code.
    /// </summary>
    public void Menu()//버튼 눌렀을 때 불러오는 함수
    {
        show_menu.SetActive(true);//설정해놓은 메뉴를 보이게 함
    }
}
