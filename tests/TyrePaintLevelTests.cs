/*
 * Checks levels 4 and 5: tyres dragged onto their spots join the bus, and a tyre dropped elsewhere
 * returns and keeps wobbling. Spraying the can long enough paints the bus, while letting go early
 * puts the can back. NextBtn still at x 10 marks a level not yet finished.
 */
using UnityEngine;
using Xunit;

/// <summary>The tyre and paint levels: Tyre, ButtonEffect and Paint with DragTyre and DragPaint.</summary>
public class TyrePaintLevelTests : Play
{
	[Fact]
	public void BothTyresFittedShowNextButton()
	{
		Player.Load(4);
		Player.Drag("Tyre1", 1.5f, -1.6f);
		Player.Wait(2f);
		// With only one tyre fitted, NextBtn stays off screen at x 10.
		Assert.Equal(10f, At("NextBtn").x);
		Player.Drag("Tyre2", -2.4f, -1.6f);
		foreach (string tyre in new[] { "Tyre1", "Tyre2" })
		{
			Assert.Same(GameObject.Find("Bus").transform, GameObject.Find(tyre).transform.parent);
			Assert.Equal(10, Sprite(tyre).SortingOrder);
		}
		AssertNextLoads(5);
	}

	[Fact]
	public void TyreDroppedOutsideItsBoxGoesBackWobbling()
	{
		Player.Load(4);
		Vector3 start = At("Tyre1");
		Player.Wait(0.2f);
		// Before any drag the tyre is already turned; the failed drop resets it to 0 and the
		// wobble then resumes.
		Assert.NotEqual(0f, GameObject.Find("Tyre1").transform.localRotation.eulerAngles.z);
		Player.Drag("Tyre1", 0f, 2f);
		AssertAt("Tyre1", start.x, start.y);
		Assert.Equal(0f, GameObject.Find("Tyre1").transform.localRotation.eulerAngles.z);
		Assert.NotNull(GameObject.Find("Tyre1").GetComponent<ButtonEffect>());
		Player.Wait(0.2f);
		Assert.NotEqual(0f, GameObject.Find("Tyre1").transform.localRotation.eulerAngles.z);
	}

	[Fact]
	public void SprayingUntilTheBusIsPaintedShowsNextButton()
	{
		Player.Load(5);
		// The fourth argument is 4 here against 1 in the early-release test; only the larger value
		// brings BusClr's alpha up to 1.
		Player.Drag("Spry", 0f, -1f, 4f);
		Assert.True(Sprite("BusClr").color.a >= 1f);
		Assert.EndsWith("drag no", Player.Show("Spry"));
		Assert.Contains("Task: particles play", output.ToString());
		AssertNextLoads(6);
	}

	[Fact]
	public void ReleasingTheCanEarlyPutsItBackSilent()
	{
		Player.Load(5);
		Vector3 start = At("Spry");
		Player.Drag("Spry", 0f, -1f, 1f);
		Assert.InRange(Sprite("BusClr").color.a, 0.1f, 0.9f);
		AssertAt("Spry", start.x, start.y);
		// The can's sound and its particles both stop, and no other line follows them.
		Assert.EndsWith("Spry: sound stops\nSpryPaint: particles stop\n", output.ToString());
		Player.Wait(2f);
		Assert.Equal(10f, At("NextBtn").x);
	}
}
