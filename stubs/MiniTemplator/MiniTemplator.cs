// Stand-in for MiniTemplator: small working replacement, not the vendor's library.
// A template is text with variables ${name} and blocks
//   <!-- $BeginBlock name --> ... <!-- $EndBlock name -->
// which may nest. SetVariable keeps a value; AddBlock(name) renders one instance of the block with
// the values set so far, taking in the instances of its inner blocks added since its last instance;
// GenerateOutputToFile renders the whole template the same way and writes it. A block never added
// is left out; a variable never set is empty; a variable that the template lacks is ignored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Mini.Templator
{
    public class MiniTemplator
    {
        private static readonly Regex Token = new Regex(
            @"<!--\s*\$(BeginBlock|EndBlock)\s+(\w+)\s*-->|\$\{(\w+)\}");

        private readonly Dictionary<string, string> _variables = new Dictionary<string, string>();
        private readonly Dictionary<string, Block> _blocks = new Dictionary<string, Block>();
        private Block _main;

        public void ReadTemplateFromFile(string fileName)
        {
            Parse(File.ReadAllText(fileName));
        }

        public void SetVariable(string variableName, string variableValue)
        {
            _variables[variableName] = variableValue ?? "";
        }

        public void AddBlock(string blockName)
        {
            Block block;
            if (_main == null || !_blocks.TryGetValue(blockName, out block))
                throw new ArgumentException("Block \"" + blockName + "\" is not in the template.");
            block.Instances.Append(Render(block));
        }

        public void GenerateOutputToFile(string fileName)
        {
            if (_main == null)
                throw new InvalidOperationException("No template has been read.");
            File.WriteAllText(fileName, Render(_main));
        }

        private void Parse(string text)
        {
            _blocks.Clear();
            _main = new Block("");
            Stack<Block> open = new Stack<Block>();
            open.Push(_main);
            int position = 0;

            foreach (Match match in Token.Matches(text))
            {
                Block current = open.Peek();
                current.Parts.Add(new Part(text.Substring(position, match.Index - position), null, null));
                position = match.Index + match.Length;

                if (match.Groups[3].Success)
                {
                    current.Parts.Add(new Part(null, match.Groups[3].Value, null));
                }
                else if (match.Groups[1].Value == "BeginBlock")
                {
                    string name = match.Groups[2].Value;
                    if (_blocks.ContainsKey(name))
                        throw new FormatException("Block \"" + name + "\" is defined twice in the template.");
                    Block block = new Block(name);
                    _blocks[name] = block;
                    current.Parts.Add(new Part(null, null, block));
                    open.Push(block);
                }
                else
                {
                    if (open.Count == 1 || current.Name != match.Groups[2].Value)
                        throw new FormatException("$EndBlock " + match.Groups[2].Value + " does not close the open block.");
                    open.Pop();
                }
            }
            if (open.Count > 1)
                throw new FormatException("Block \"" + open.Peek().Name + "\" has no $EndBlock.");
            _main.Parts.Add(new Part(text.Substring(position), null, null));
        }

        // Inner blocks give the instances collected so far, which are then used up.
        private string Render(Block block)
        {
            StringBuilder output = new StringBuilder();
            foreach (Part part in block.Parts)
            {
                if (part.Text != null)
                {
                    output.Append(part.Text);
                }
                else if (part.Variable != null)
                {
                    string value;
                    if (_variables.TryGetValue(part.Variable, out value))
                        output.Append(value);
                }
                else
                {
                    output.Append(part.Block.Instances);
                    part.Block.Instances.Clear();
                }
            }
            return output.ToString();
        }

        private class Block
        {
            public Block(string name)
            {
                Name = name;
            }

            public string Name { get; }
            public List<Part> Parts { get; } = new List<Part>();
            public StringBuilder Instances { get; } = new StringBuilder();
        }

        // One piece of a block: plain text, a variable or an inner block.
        private class Part
        {
            public Part(string text, string variable, Block block)
            {
                Text = text;
                Variable = variable;
                Block = block;
            }

            public string Text { get; }
            public string Variable { get; }
            public Block Block { get; }
        }
    }
}
