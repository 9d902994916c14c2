/*
 * Tests of Chat_System. Chat wires its input, input text and image, chat text and bubble. Type
 * sets the input's text and sends OnValueChange with it. Return opens the input and then sends a
 * message. A sent message shows cut short for five seconds, and a word too long turns the input
 * red.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChatTests : SceneTest
{
	/// <summary>
	/// The closing run 0.02 lets the script start before the asserts.
	/// </summary>
	private static void Chat() => Run(@"new Chat Chat_System
		new Input InputField
		new ""Input Text"" Text
		new ""Input Image"" Image
		new ""Chat Text"" Text
		new ""Chat Bubble"" RawImage
		set Chat Chat_System.input Input
		set Chat Chat_System.input_text ""Input Text""
		set Chat Chat_System.input_image ""Input Image""
		set Chat Chat_System.chat_text ""Chat Text""
		set Chat Chat_System.chat_bubble ""Chat Bubble""
		run 0.02");

	/// <summary>The player types text into the input, which tells the script of the change.</summary>
	private static void Type(string text) => Run($"set Input InputField.text \"{text}\"\nsend Chat OnValueChange \"{text}\"");

	[Fact]
	public void A_message_typed_after_return_shows_in_the_bubble_for_five_seconds()
	{
		Chat();
		// The input stays off until Return is pressed.
		Assert.False(Get<InputField>("Input").enabled);
		Run("key Return 0.02");
		Assert.True(Get<InputField>("Input").enabled);
		Assert.True(Get<Image>("Input Image").enabled);

		string message = "Hello toons, the cogs are coming to the playground, bring your pies!";
		// The message has 68 characters. With "!!" added it has 70, and the bubble shows only its
		// first 63.
		Assert.Equal(68, message.Length);
		Type(message + "!!");
		Run("key Return 0.02");
		Assert.Equal(message.Substring(0, 63), Get<Text>("Chat Text").text);
		Assert.True(Get<RawImage>("Chat Bubble").enabled);
		Assert.False(Get<InputField>("Input").enabled);

		// At 4.92 seconds the bubble is still up. By 5.12 seconds both bubble and text are off.
		Run("run 4.9");
		Assert.True(Get<RawImage>("Chat Bubble").enabled);
		Run("run 0.2");
		Assert.False(Get<RawImage>("Chat Bubble").enabled);
		Assert.False(Get<Text>("Chat Text").enabled);
	}

	[Fact]
	public void A_word_over_21_letters_turns_the_input_red_until_it_is_gone()
	{
		Chat();
		// "supercalifragilisticexpialidocious" has 34 letters, more than 21, so red_text is 1 and
		// the input text turns red.
		Type("what a supercalifragilisticexpialidocious day");
		Assert.Equal(1, Get<Chat_System>("Chat").red_text);
		Assert.Equal(Color.red, Get<Text>("Input Text").color);

		// Once no word is too long, the flag and the colour go back.
		Type("what a day");
		Assert.Equal(0, Get<Chat_System>("Chat").red_text);
		Assert.Equal(Color.black, Get<Text>("Input Text").color);
	}
}
