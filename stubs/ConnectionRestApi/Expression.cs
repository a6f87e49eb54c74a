// Stand-in for the connection calculation service: arithmetic on a connection's parameters
// (numbers, parameter keys, + - * / ^, parentheses).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PrideZa.ConnectionRestApi
{
	internal sealed class Expression
	{
		private readonly string text;
		private readonly IReadOnlyDictionary<string, double> parameters;
		private int position;

		private Expression(string text, IReadOnlyDictionary<string, double> parameters)
		{
			this.text = text ?? "";
			this.parameters = parameters;
		}

		public static double Evaluate(string text, IReadOnlyDictionary<string, double> parameters)
		{
			var expression = new Expression(text, parameters);
			double value = expression.Sum();
			if (expression.Peek() != '\0')
			{
				throw new FormatException($"Unexpected '{expression.Peek()}' at {expression.position} in '{text}'.");
			}

			return value;
		}

		private char Peek()
		{
			while (position < text.Length && char.IsWhiteSpace(text[position]))
			{
				position++;
			}

			return position < text.Length ? text[position] : '\0';
		}

		private bool Take(char c)
		{
			if (Peek() != c)
			{
				return false;
			}

			position++;
			return true;
		}

		private double Sum()
		{
			double value = Product();
			while (true)
			{
				if (Take('+')) value += Product();
				else if (Take('-')) value -= Product();
				else return value;
			}
		}

		private double Product()
		{
			double value = Power();
			while (true)
			{
				if (Take('*')) value *= Power();
				else if (Take('/')) value /= Power();
				else return value;
			}
		}

		private double Power()
		{
			double value = Unary();
			return Take('^') ? Math.Pow(value, Power()) : value;
		}

		private double Unary()
		{
			if (Take('-'))
			{
				return -Unary();
			}

			if (Take('('))
			{
				double value = Sum();
				return Take(')') ? value : throw new FormatException($"Missing ')' in '{text}'.");
			}

			char first = Peek();
			int start = position;
			if (char.IsDigit(first) || first == '.')
			{
				while (position < text.Length && (char.IsDigit(text[position]) || text[position] == '.' || text[position] == 'e' || text[position] == 'E'
					|| ((text[position] == '-' || text[position] == '+') && (text[position - 1] == 'e' || text[position - 1] == 'E'))))
				{
					position++;
				}

				return double.Parse(text.Substring(start, position - start), NumberStyles.Float, CultureInfo.InvariantCulture);
			}

			while (position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_'))
			{
				position++;
			}

			string name = text.Substring(start, position - start);
			if (name.Length == 0)
			{
				throw new FormatException($"A number or parameter is missing at {start} in '{text}'.");
			}

			return parameters.TryGetValue(name, out double parameter) ? parameter : throw new FormatException($"No parameter '{name}'.");
		}
	}
}
