/*
 * Sets the menu's label texts once, at Start, using Turkish strings when the device's system
 * language is Turkish and English ones otherwise. Each Text field it writes must be linked in the
 * Inspector. An unlinked one throws at its assignment, and the labels after it keep their scene
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DilSec : MonoBehaviour
{

    public Text Part1;
    public Text Part2;
    public Text HardMazeText;
    public Text About_Text;
    public Text About_Maze;
    public Text Reklam_Maze_text;
    public Text Loading_Text;
    public Text Baslik_Text;

    void Start()
    {
        // Any other system language falls to the English branch.
        if (Application.systemLanguage == SystemLanguage.Turkish)
        {
            Part1.text = "Labirent";
            Part2.text = "Parkur";
            HardMazeText.text = "Zor Labirent";
            About_Maze.text = "Zor Labirent";
            About_Text.text = "Tasarim & Programlama:\nAlex Doe\n\nBluefin Works";
            Reklam_Maze_text.text = "Labirent Macerasi 2";
            Loading_Text.text = "Bölüm Yükleniyor...";
        }
        else
        {
            Part1.text = "Maze";
            Part2.text = "Parkour";
            HardMazeText.text = "Hard Maze";
            About_Maze.text = "Hard Maze";
            About_Text.text = "Design & Programming:\nAlex Doe\n\nBluefin Works";
            Reklam_Maze_text.text = "Maze Adventure 2";
            Loading_Text.text = "Level Loading...";
        }
    }
}
