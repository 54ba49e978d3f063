using UnityEngine;
using UnityEngine.UI;

public class ScrollMateri : MonoBehaviour
{//화살표 버튼을 숨기고 보임
    public GameObject arrow_up;//위 버튼 
    public GameObject arrow_down;//아래 버튼
    public Scrollbar scroll;//Scroll bar

    void Start()
    {

    }

    /// <summary>
    /// Scrollbar value runs from 1 at the top to 0 at the bottom.
    /// </summary>
    void Update()
    {//Scroll bar의 위치 value로 확인 
        float value = scroll.value;

        if (value == 1) //scroll 값이 1이면서 제일 위일경우에
        {
            arrow_up.SetActive(false);//위 버튼을 숨김
        }
        else if (value > 0.01f) //scroll 값이 0을 넘을 때
        {
            arrow_up.SetActive(true);//위 버튼을 보이게
            arrow_down.SetActive(true);//아래 버튼을 보이게
        }
        else//scroll 값이 0이면서 제일 아래일경우에
        {
            arrow_down.SetActive(false);//아래 버튼을 숨김
        }
        // Checked last so an inactive scrollbar overrides every earlier branch.
        if (!scroll.IsActive())//스크롤이 불가능할 때
        { 
            arrow_up.SetActive(false);
            arrow_down.SetActive(false);
        }
    }
}
