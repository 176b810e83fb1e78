// Client functions that the pages' code calls.

// Masks: "@!" upper-case text; "9" (or d, M, y in a date format) a digit, any other character literal.
function MaskValue(value, mask, reverse) {
	if (mask.indexOf('@!') == 0) return value.toUpperCase();
	mask = mask.replace(/[dMyHms]/g, '9');
	var digits = value.replace(/\D/g, ''), result = '';
	if (reverse) {
		for (var i = mask.length - 1, j = digits.length - 1; i >= 0 && j >= 0; i--)
			result = (mask.charAt(i) == '9' ? digits.charAt(j--) : mask.charAt(i)) + result;
		return result;
	}
	for (var i = 0, j = 0; i < mask.length && j < digits.length; i++)
		result += mask.charAt(i) == '9' ? digits.charAt(j++) : mask.charAt(i);
	return result;
}

function ApplyMaskTo(element) {
	element.value = MaskValue(element.value, element.getAttribute('mask'), element.getAttribute('maskreverse') == 'true');
}

function ApplyMask(id) {
	var element = document.getElementById(id);
	if (!element || element.maskApplied) return;
	element.maskApplied = true;
	element.addEventListener('input', function () { ApplyMaskTo(element); });
}

function OnMaskBlur() {
	var element = window.event && window.event.target;
	if (element && element.getAttribute('mask')) ApplyMaskTo(element);
}

function InitializeClient() {
	var elements = document.querySelectorAll('[mask]');
	for (var i = 0; i < elements.length; i++) if (elements[i].id) ApplyMask(elements[i].id);
}

document.addEventListener('DOMContentLoaded', InitializeClient);
