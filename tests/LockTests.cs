/*
 * Sets each lock's four digit labels to 0, presses the digit buttons by calling their methods a
 * set number of times, and checks after a frame whether the combination opened the lock's objects.
 * The menu test loads scenes through the button methods and checks the active scene and the quit
 * flag.
 */
using System;
using StandIn;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The combination locks and the menu buttons, which the UI calls directly.</summary>
public class LockTests : SceneTest
{
    /// <summary>
    /// Calls a button method the given number of times, like repeated clicks.
    /// </summary>
    private static void Press(Action button, int times)
    {
        for (int i = 0; i < times; i++)
        {
            button();
        }
    }

    [Fact]
    public void LockOpensOnNineZeroSixTwoOnly()
    {
        Lock code = Add<Lock>();
        code.mimaNum1 = Txt("0");
        code.mimaNum2 = Txt("0");
        code.mimaNum3 = Txt("0");
        code.mimaNum4 = Txt("0");
        code.re = Txt("");
        code.Daoju = Obj(false);
        code.money100 = Obj(false);
        code.Mimasuo = Obj();
        code.duihuakuang = Obj();
        Press(code.an1, 9);
        // Ten presses bring the digit back to 0, so each digit counts modulo 10. The fourth digit
        // reads 3, so the lock stays shut.
        Press(code.an2, 10);
        Press(code.an3, 6);
        Press(code.an4, 3);
        Host.Frame();
        Assert.Equal("9063", code.re.text);
        Assert.False(code.Daoju.activeSelf);
        Assert.True(code.Mimasuo.activeSelf);

        // Nine more presses take the fourth digit from 3 to 12, which wraps to 2.
        Press(code.an4, 9);
        Host.Frame();
        Assert.Equal("9062", code.re.text);
        Assert.True(code.Daoju.activeSelf);
        Assert.True(code.money100.activeSelf);
        Assert.False(code.Mimasuo.activeSelf);
        Assert.False(code.duihuakuang.activeSelf);
    }

    [Fact]
    public void Lock1OpensOnZeroOneThreeZeroAndShowsA1AndA2()
    {
        Lock1 code = Add<Lock1>();
        code.mimaNum1 = Txt("0");
        code.mimaNum2 = Txt("0");
        code.mimaNum3 = Txt("0");
        code.mimaNum4 = Txt("0");
        code.re = Txt("");
        code.Daoju = Obj(false);
        code.money100 = Obj(false);
        code.Mimasuo = Obj();
        code.duihuakuang = Obj();
        code.A1 = Obj(false);
        code.A2 = Obj(false);
        // 0120 does not open Lock1; one more press on the third digit makes 0130.
        Press(code.an2, 1);
        Press(code.an3, 2);
        Host.Frame();
        Assert.False(code.A1.activeSelf);

        Press(code.an3, 1);
        Host.Frame();
        Assert.Equal("0130", code.re.text);
        Assert.True(code.Daoju.activeSelf && code.money100.activeSelf && code.A1.activeSelf && code.A2.activeSelf);
        Assert.False(code.Mimasuo.activeSelf || code.duihuakuang.activeSelf);
    }

    [Fact]
    public void MenusLoadTheNextOrFirstSceneAndQuitAndDeathReloads()
    {
        // From Menu at build index 0 this loads index 1. Death then reloads Level1, and
        // go_to_newground2 returns to Menu.
        Add<go_to_newground1>().PlayGame();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Add<Death>().Re();
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
        Add<go_to_newground2>().PlayGame();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        Add<go_to_newground1>().QuitGame();
        Assert.True(Host.HasQuit);
        // Cleared so the second quit is checked on its own.
        Host.HasQuit = false;
        Add<go_to_newground2>().QuitGame();
        Assert.True(Host.HasQuit);
    }
}
