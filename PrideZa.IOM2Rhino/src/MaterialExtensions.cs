using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using RmaMaterial = SyneLin.OpenModel.Material.Material;


public static class MaterialExtensions
{
    /// <summary>
    /// Keys are matched as substrings of the material's runtime type name, and the first hit wins,
    /// so no key should be contained in another.
    /// </summary>
    private static readonly Dictionary<string, CountryCode> CountryCodeMap = new Dictionary<string, CountryCode>
        {
            { "AUS", CountryCode.Australia },
            { "AISC", CountryCode.American },
            { "CHN", CountryCode.CHN },
            { "CISC", CountryCode.Canada },
            { "Ec2", CountryCode.ECEN },
            { "HKG", CountryCode.HKG },
            { "IND", CountryCode.India },
        };

    /// <summary>
    /// Gets the country code associated with the material.
    /// </summary>
    /// <param name="material">The material.</param>
    /// <returns>The country code.</returns>
    public static CountryCode GetCountryCode(this RmaMaterial material)
    {
        Type materialType = material.GetType();

        // Find a matching key in the dictionary
        string matchingKey = CountryCodeMap.Keys.FirstOrDefault(key => materialType.Name.Contains(key));

        // If a matching key is found, return the corresponding country code from the dictionary
        if (matchingKey != null && CountryCodeMap.TryGetValue(matchingKey, out var countryCode))
        {
            return countryCode;
        }

        // If no country code can be determined from the material name, return a default value
        return CountryCode.ECEN;
    }
}
