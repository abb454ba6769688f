/*
 * Runs AIPrompt against the local server from the class fixture and checks what comes back. The
 * answers are expected to echo the model name and the user message, so the checks look for pieces
 * of the request inside the returned text. RequestStarted and RequestCompleted are recorded
 * through handlers to check that each send reports how it ended. Validate is checked on its own,
 * without sending.
 */
using System.Collections.Generic;
using Id.Core.OpenAI;
using Xunit;

namespace Id.Tests
{
    public class AIPromptTests : IClassFixture<OpenAIServerFixture>
    {
        /// <summary>
        /// xUnit shares one fixture across the class but builds a new instance of the class for
        /// every test. Point therefore runs before each test, including after the failure test has
        /// redirected the URL with SetOpenAIUrl.
        /// </summary>
        public AIPromptTests(OpenAIServerFixture server)
        {
            server.Point();
        }

        /// <summary>
        /// Going by the Validate messages below, the first, second and fourth arguments are
        /// Instruction, QuestionBody and Documents. The question holds real double quotes so the
        /// round trip can show they reach the server intact.
        /// </summary>
        private static AIPrompt NewPrompt()
        {
            var prompt = new AIPrompt("Answer briefly", "Why does the \"pump\" overheat?", "It runs all day", "Manual: max 8 hours", "key");
            prompt.TitleQuestion = "Question:";
            prompt.TitleAnswer = "Answer:";
            prompt.TitleDocuments = "Documents:";
            prompt.SystemRoleInstruction = "You are an engineer";
            return prompt;
        }

        /// <summary>
        /// Runs once per model. The o1 name goes through SendPromptToO1 and the other through
        /// SendPromptToGpt4o, but both are held to the same expectations.
        /// </summary>
        [Theory]
        [InlineData("gpt-4o")]
        [InlineData("o1")]
        public void Send_ReturnsAnswerAndRaisesEvents(string model)
        {
            var prompt = NewPrompt();
            bool started = false;
            RequestCompletedEventArgs completed = null;
            prompt.RequestStarted += (s, e) => started = true;
            prompt.RequestCompleted += (s, e) => completed = e;

            string answer = model == "o1" ? prompt.SendPromptToO1(model, "low") : prompt.SendPromptToGpt4o(0.7, 1.0, 500, model);

            Assert.Contains("Model " + model, answer);
            Assert.Contains("user: Question:", answer);
            Assert.Contains("Why does the \"pump\" overheat?", answer);
            Assert.Contains("Manual: max 8 hours", answer);
            // A successful send must raise RequestStarted and then RequestCompleted with ErrorCode
            // 0 and the same text the method returned.
            Assert.True(started);
            Assert.Equal(0, completed.ErrorCode);
            Assert.Equal(answer, completed.Content);
        }

        [Fact]
        public void Send_WithoutTitles_SendsTheQuestion()
        {
            // This constructor takes the bare question. The expected user line starts with the
            // question itself, with no "Question:" title in front.
            var prompt = new AIPrompt("Why does the pump overheat?", false, "key");
            RequestCompletedEventArgs completed = null;
            prompt.RequestCompleted += (s, e) => completed = e;

            Assert.Contains("user: Why does the pump overheat?", prompt.SendPromptToGpt4o(0.7, 1.0, 500, "gpt-4o"));
            Assert.Equal(0, completed.ErrorCode);
        }

        [Fact]
        public void Send_Failures_ReportMinusOneAndEmptyContent()
        {
            // One handler collects every RequestCompleted, so the count of 2 also shows that each
            // failing call raises the event exactly once.
            var prompt = NewPrompt();
            var completed = new List<RequestCompletedEventArgs>();
            prompt.RequestCompleted += (s, e) => completed.Add(e);

            // a quote in the model breaks the JSON body, so the server answers 400
            Assert.Equal(string.Empty, prompt.SendPromptToGpt4o(0.7, 1.0, 500, "bad\"model"));
            // Points the prompt code at a port the fixture reports as free, so the second call
            // finds no server to connect to.
            OpenAIServerFixture.SetOpenAIUrl("http://127.0.0.1:" + OpenAIServerFixture.FreePort() + "/v1/chat/completions");
            Assert.Equal(string.Empty, prompt.SendPromptToO1("o1", "low"));

            Assert.Equal(2, completed.Count);
            // Both kinds of failure, an HTTP error and no connection at all, are expected to look
            // the same to the caller: ErrorCode -1 and empty Content. Only the first is checked to
            // carry the status code in ServerMessage.
            Assert.All(completed, e => Assert.Equal(-1, e.ErrorCode));
            Assert.All(completed, e => Assert.Equal(string.Empty, e.Content));
            Assert.Contains("400", completed[0].ServerMessage);
        }

        [Fact]
        public void Validate_ChecksFieldsInOrder()
        {
            string error;
            // The C# literal gives q \"quoted\", so backslash-escaped quotes must count as closed.
            // A valid prompt sets the error to an empty string, not null.
            var prompt = new AIPrompt("i", "q \\\"quoted\\\"", "a", "d", "key");
            Assert.True(prompt.Validate(out error));
            Assert.Equal(string.Empty, error);

            // Instruction is only spaces and Documents is empty. The message names Instruction,
            // which shows whitespace counts as not filled and that Instruction is checked before
            // Documents.
            prompt = new AIPrompt(" ", "q", "a", "", "key");
            Assert.False(prompt.Validate(out error));
            Assert.Equal("Поле 'Instruction' не заполнено.", error);

            prompt = new AIPrompt("i", "q", "a", "", "key");
            Assert.False(prompt.Validate(out error));
            Assert.Contains("'Documents'", error);

            // A single unescaped quote in the question is expected to give the unclosed-quote
            // message for QuestionBody.
            prompt = new AIPrompt("i", "say \"hi", "a", "d", "key");
            Assert.False(prompt.Validate(out error));
            Assert.Equal("Поле 'QuestionBody' содержит незакрытую кавычку.", error);
        }
    }
}
