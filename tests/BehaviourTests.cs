using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BehaviourTests
{
	[Fact]
	public void SmallBehavioursDoWhatTheirCodeSaysUnderTheFrameLoop()
	{
		QuadGame game = Run.NewGame();
		HoverGlow glow = new GameObject("glow").AddComponent<HoverGlow>();
		RotateIcon icon = new GameObject("icon").AddComponent<RotateIcon>();
		DestroyMe doomed = new GameObject("doomed").AddComponent<DestroyMe>();
		GameObject trail = new GameObject("trail");
		trail.AddComponent<TrailRenderer>();
		trail.AddComponent<ContrailSortLayer>();
		RotateCard falling = game.fallingCards.transform.Children.First().GetComponent<RotateCard>();
		float y = falling.GetComponent<RectTransform>().anchoredPosition.y;

		for (int i = 0; i < 11; i++)
			Engine.Frame();
		Assert.True(doomed.gameObject);
		Engine.Frame();
		Assert.False(doomed.gameObject);

		// Each step shows the angle before it turns 1.5 degrees: 11 × 1.5 on the twelfth.
		Assert.Equal(16.5f, icon.transform.localRotation.eulerAngles.z, 3);
		Assert.Equal("Base Layer", trail.GetComponent<Renderer>().sortingLayerName);
		Assert.True(falling.GetComponent<RectTransform>().anchoredPosition.y < y);
		// Dark through most of its swing, then it glows; switched off it stays dark.
		Assert.Equal(0f, glow.GetComponent<Image>().color.a);
		int dark = 12;
		for (; dark < 100 && glow.GetComponent<Image>().color.a == 0f; dark++)
			Engine.Frame();
		Assert.InRange(dark, 80, 90);
		glow.SetInactive();
		Engine.Frame();
		Assert.Equal(0f, glow.GetComponent<Image>().color.a);

		// The card template's handler maps a hovered copy back to its hand slot.
		Match.Start();
		Run.Type("card 3");
		Assert.Equal(3, game.currCard);
	}
}
