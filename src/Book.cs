/*
 * Plays the book's open, close and puzzle clips by cross-fading from whatever clip the assigned
 * Animation is playing.
 */
using UnityEngine;

public class Book : MonoBehaviour
{
    public Animation BookAni;
    public void OpenBook()
    {
        BookAni.CrossFade("Open");

    }
    public void CloseBook()
    {
        BookAni.CrossFade("Close");

    }
    public void PuzzleBook()
    {
        BookAni.CrossFade("BookPuzzle");

    }
}
